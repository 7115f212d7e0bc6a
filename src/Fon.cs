using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The full-screen image over each scene; Black fades it to opaque black before a scene change.
/// </summary>
public class Fon : MonoBehaviour {

	public void Black () {
		StartCoroutine("Fade");
	}

	// Ten steps of 0.05 s, about 0.5 s in all.
	IEnumerator Fade () {
		Image fon = GetComponent<Image>();
		for (int i = 1; i <= 10; i++) {
			fon.color = new Color(0, 0, 0, i / 10f);
			yield return new WaitForSeconds(0.05f);
		}
	}
}
