/*
 * A single static flag, initially false, with no code here acting on it.
 */
using UnityEngine;

public class ManFall : MonoBehaviour {
	public static bool manfall;
}
