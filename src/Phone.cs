/*
 * One static flag and no methods; it keeps its value across scene loads.
 */
using UnityEngine;

public class Phone : MonoBehaviour {
	public static bool openPicMan;
}
