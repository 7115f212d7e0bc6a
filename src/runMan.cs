/*
 * Two static flags, false by default, with no code acting on them.
 */
using UnityEngine;

public class runMan : MonoBehaviour {
	public static bool runManDead;
	public static bool WoodsDoorOpen;
}
