/*
 * Two static flags, both starting false; this class has no methods.
 */
using UnityEngine;

public class chemodan : MonoBehaviour {
	public static bool Lock1Open;
	public static bool Lock2Open;
}
