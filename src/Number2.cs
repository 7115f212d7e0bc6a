/*
 * Static number and flag only; both keep their values across scene loads.
 */
using UnityEngine;

public class Number2 : MonoBehaviour {
	public static int num2;
	public static bool num2Gues;
}
