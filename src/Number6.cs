/*
 * A static number and flag, defaulting to zero and false; no methods.
 */
using UnityEngine;

public class Number6 : MonoBehaviour {
	public static int num6;
	public static bool num6Gues;
}
