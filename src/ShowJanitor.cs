/*
 * Three static flags and an int counter; no method here reads or changes them.
 */
using UnityEngine;

public class ShowJanitor : MonoBehaviour {
	public static bool levertriger;
	public static bool LeverOpen;
	public static bool hattriger;
	public static int numPoster;
}
