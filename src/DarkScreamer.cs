/*
 * Static flags only, no methods; each starts false and survives scene loads.
 */
using UnityEngine;

public class DarkScreamer : MonoBehaviour {
	public static bool offscreamer;
	public static bool screamerDarkStart;
	public static bool svettriger;
}
