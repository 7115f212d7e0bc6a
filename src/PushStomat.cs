/*
 * A behaviour holding just one static flag, which starts false.
 */
using UnityEngine;

public class PushStomat : MonoBehaviour {
	public static bool ManOpen;
}
