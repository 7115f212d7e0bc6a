/*
 * A single static flag and no methods; it starts false.
 */
using UnityEngine;

public class UnderBed : MonoBehaviour {
	public static bool darkroom;
}
