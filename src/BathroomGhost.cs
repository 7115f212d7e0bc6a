/*
 * A component with no behaviour, holding one static flag, OpenBathroom.
 */
using UnityEngine;

public class BathroomGhost : MonoBehaviour {
	public static bool OpenBathroom;
}
