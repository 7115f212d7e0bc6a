/*
 * A static string and two flags only; the string starts null and the flags false.
 */
using UnityEngine;

public class LookMashinka : MonoBehaviour {
	public static string handsome;
	public static bool keyHandsome;
	public static bool keyKonami;
}
