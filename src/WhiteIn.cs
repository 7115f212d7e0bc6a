using UnityEngine;
using System.Collections;

/// <summary>
/// The white full-screen flash of the man's approach. Each whitein flashes the screen and moves
/// manchange one stage on; killman stops the approach and starts the man's death (stage 6).
/// </summary>
public class WhiteIn : MonoBehaviour {
	public static bool whitein;
	public static bool kill;
	public static bool killman;
	public static bool killtext;
	public static int manchange;

	void Update () {
		if (whitein) {
			whitein = false;
			manchange++;
			StartCoroutine("Flash");
		}
		if (killman) {
			kill = true;
			killman = false;
			manchange = 6;
		}
	}

	// Opaque white that fades out over about half a second.
	IEnumerator Flash () {
		SpriteRenderer white = GetComponent<SpriteRenderer>();
		for (float a = 1f; a > 0f; a -= 0.1f) {
			white.color = new Color(1, 1, 1, a);
			yield return new WaitForSeconds(0.05f);
		}
		white.color = new Color(1, 1, 1, 0);
	}
}
