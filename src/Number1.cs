/*
 * A static int and flag with no methods; they start at zero and false.
 */
using UnityEngine;

public class Number1 : MonoBehaviour {
	public static int num1;
	public static bool num1Gues;
}
