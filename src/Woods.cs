/*
 * Holds one static flag, initially false; no logic lives here.
 */
using UnityEngine;

public class Woods : MonoBehaviour {
	public static bool showBut;
}
