/*
 * Plays the drowning scare once Inventory.wellscreamer reaches 2. It hides the inventory, menu and
 * controls, then runs Fade. Fade enlarges the screamer, hand and crest objects, then sinks the
 * hand, plays this object's audio, sets deadScane2.dead and shows the drowning animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class WellScreamer : MonoBehaviour {

	SpriteRenderer drownRen;
	Animator drownAnim;

	void Start() {
		drownRen = GetComponent<SpriteRenderer>();
		drownAnim = GetComponent<Animator>();
		drownAnim.enabled = false;
		drownRen.enabled = false;
	}


	void Update () {

		if (Inventory.wellscreamer == 2) {
			Inventory.showInventory = false;
			GameObject.Find ("MenuBut").BroadcastMessage ("offBag", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("MenuBut").BroadcastMessage ("offMenu", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
			StartCoroutine ("Fade");
			// Moving the value to 3 makes this block fire only once.
			Inventory.wellscreamer++;
		}

	}


	IEnumerator Fade() {
			GameObject wellScreamer = GameObject.FindWithTag ("ManScreamer");
			GameObject handScreamer = GameObject.FindWithTag ("HandKey");
		GameObject crestdown = GameObject.Find ("curf");

			float scale = 0.6f;
			float crestX = 0.68f;
		float crestY = -0.12f;
			float handY = -0.49f;
			float handZ = -9.23f;



		// About 29 steps from 2.1 to 4.9, each 0.05 s. The hand and crest scale grows by 0.02 per
		// step from 0.6, and the crest moves up and right by 0.04 per step.
		for (float screamerScale = 2.1f; screamerScale < 5f; screamerScale += 0.1f) {

			wellScreamer.transform.localScale = new Vector3 (screamerScale, screamerScale - 0.1f);

			handScreamer.transform.localScale = new Vector3 (scale, scale);

			crestdown.transform.localScale = new Vector3 (scale, scale);
			crestdown.transform.position = new Vector3 (crestX, crestY, 0);
			crestX += 0.04f;
			crestY += 0.04f;


			scale += 0.02f;
			yield return new WaitForSeconds (0.05f);

		}

		// About 20 steps, each lowering the hand by 0.08 in y and 0.09 in z.
		for (float t = 2; t < 4f; t += 0.1f) {
			handScreamer.transform.position = new Vector3 (-0.49f, handY, handZ);

			handY -= 0.08f;
			handZ -= 0.09f;
			yield return new WaitForSeconds (0.05f);

		}
		
			
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();

		deadScane2.dead = true;
		drownAnim.enabled = true;
		drownRen.enabled = true;
		drownAnim.Play(0);
		yield return new WaitForSeconds(0.5f);



	}

}
