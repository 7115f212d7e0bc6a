/*
 * A component with no behaviour, holding one static flag, gone.
 */
using UnityEngine;

public class AtticHole : MonoBehaviour {
	public static bool gone;
}
