/*
 * A static int starting at zero and a flag starting false; no logic.
 */
using UnityEngine;

public class Number3 : MonoBehaviour {
	public static int num3;
	public static bool num3Gues;
}
