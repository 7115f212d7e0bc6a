/*
 * Holds static WoodsText, starting at 0; DeathWoods sets it to 3.
 */
using UnityEngine;

public class TextWoods : MonoBehaviour {
	
	public static int WoodsText = 0;
}
