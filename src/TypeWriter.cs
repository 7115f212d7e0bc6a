/*
 * Only a static flag, false until set, which survives scene loads.
 */
using UnityEngine;

public class TypeWriter : MonoBehaviour {
	public static bool bottoncolOn;
}
