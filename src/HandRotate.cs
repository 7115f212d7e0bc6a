/*
 * Rocks the object tagged HandKey in the mirror image of the crest motion. It turns 6° one way,
 * 12° back and 6° again every 3 s, and the outer loop never advances, so it rocks for as long as
 * the coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class HandRotate : MonoBehaviour {


	void Start () {
		StartCoroutine ("Fade");
	}
	
	IEnumerator Fade () {
		GameObject HandKey = GameObject.FindWithTag ("HandKey");
		
		for (int n = 0; n < 100;) {
			
			for (int i = 0; i < 15; i++) {
				HandKey.transform.Rotate (0, 0, 0.4f);
				yield return new WaitForSeconds (0.05f);
			}
			
			for (int i = 0; i < 30; i++) {
				HandKey.transform.Rotate (0, 0, -0.4f);
				yield return new WaitForSeconds (0.05f);
			}
			
			for (int i = 0; i < 15; i++) {
				HandKey.transform.Rotate (0, 0, 0.4f);
				yield return new WaitForSeconds (0.05f);
			}
		}
	}

}
