/*
 * Rocks the object tagged Crest back and forth without end. Each cycle turns it 6° one way, 12°
 * back and 6° again, in 60 steps of 0.05 s, so it swings ±6° about its start every 3 s.
 */
using UnityEngine;
using System.Collections;

public class CrestRotate : MonoBehaviour {
	void Start () {
		StartCoroutine ("Fade");
	}

	IEnumerator Fade () {
		GameObject CrestObj = GameObject.FindWithTag ("Crest");
		
		for (int n = 0; n < 100;) {
			
			for (int i = 0; i < 15; i++) {
				CrestObj.transform.Rotate (0, 0, -0.4f);
				yield return new WaitForSeconds (0.05f);
			}
			
			for (int i = 0; i < 30; i++) {
				CrestObj.transform.Rotate (0, 0, 0.4f);
				yield return new WaitForSeconds (0.05f);
			}
			
			for (int i = 0; i < 15; i++) {
				CrestObj.transform.Rotate (0, 0, -0.4f);
				yield return new WaitForSeconds (0.05f);
			}
		}
	}

}
