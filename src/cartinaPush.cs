/*
 * One static flag with no methods; scene loads leave its value alone.
 */
using UnityEngine;

public class cartinaPush : MonoBehaviour {
	public static bool cartdown;
}
