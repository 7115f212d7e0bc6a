/*
 * Static int and flag, no methods; neither is reset when a scene loads.
 */
using UnityEngine;

public class Number4 : MonoBehaviour {
	public static int num4;
	public static bool num4Gues;
}
