/*
 * A component with no behaviour, holding three static flags.
 */
using UnityEngine;

public class AtticStolbs : MonoBehaviour {
	public static bool WormDead;
	public static bool DingDong;
	public static bool WormScreamer;
}
