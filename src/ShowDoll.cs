/*
 * One static flag, initially false; this class has no methods.
 */
using UnityEngine;

public class ShowDoll : MonoBehaviour {
	public static bool dollaud;
}
