/*
 * A static int starting at zero; this class holds no code.
 */
using UnityEngine;

public class TextHallway : MonoBehaviour {
	public static int hallwayText;
}
