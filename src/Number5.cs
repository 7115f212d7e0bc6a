/*
 * Holds one static int and one flag; nothing in this class changes them.
 */
using UnityEngine;

public class Number5 : MonoBehaviour {
	public static int num5;
	public static bool num5Gues;
}
