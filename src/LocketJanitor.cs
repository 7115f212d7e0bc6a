/*
 * Four static flags with no logic here; each starts false and outlives scene loads.
 */
using UnityEngine;

public class LocketJanitor : MonoBehaviour {
	public static bool janitorLock1;
	public static bool janitorLock2;
	public static bool janitorLock3;
	public static bool janitorLockOpen;
}
