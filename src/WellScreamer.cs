using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Drowning scare at the well, started when Inventory.wellscreamer reaches 2.
/// </summary>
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

		// The increment at the end makes this branch run only once, so the coroutine is never
		// started twice.
		if (Inventory.wellscreamer == 2) {
			// Hides the inventory, menu and controls so the player cannot act while the scare
			// plays.
			Inventory.showInventory = false;
			GameObject.Find ("MenuBut").BroadcastMessage ("offBag", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("MenuBut").BroadcastMessage ("offMenu", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);
			StartCoroutine ("Fade");
			Inventory.wellscreamer++;
		}

	}


	IEnumerator Fade() {
			GameObject wellScreamer = GameObject.FindWithTag ("ManScreamer");
			GameObject handScreamer = GameObject.FindWithTag ("HandKey");
		GameObject crestdown = GameObject.Find ("curf");

			float wep1 = 0.6f;
			float wep3 = 0.68f;
		float wep4 = -0.12f;
			float wep5 = -0.49f;
			float wep6 = -9.23f;



		// About 29 steps of 0.05 s each. The figure grows from 2.1 to about 5, and hand and cross
		// scale grow from 0.6 to about 1.18 while the cross drifts up and right.
		for (float wep2 = 2.1f; wep2 < 5f; wep2 += 0.1f) {

			wellScreamer.transform.localScale = new Vector3 (wep2, wep2 - 0.1f);

			handScreamer.transform.localScale = new Vector3 (wep1, wep1);

			crestdown.transform.localScale = new Vector3 (wep1, wep1);
			crestdown.transform.position = new Vector3 (wep3, wep4, 0);
			wep3 += 0.04f;
			wep4 += 0.04f;


			wep1 += 0.02f;
			yield return new WaitForSeconds (0.05f);

		}

		// About 20 steps: the hand moves down and back to roughly y -2.1 and z -11.
		for (float wep2 = 2; wep2 < 4f; wep2 += 0.1f) {
			handScreamer.transform.position = new Vector3 (-0.49f, wep5, wep6);

			wep5 -= 0.08f;
			wep6 -= 0.09f;
			yield return new WaitForSeconds (0.05f);

		}
		
			
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();

		// The dead flag and the drowning animation are set only after both movement loops finish,
		// about 2.5 s in.
		deadScane2.dead = true;
		drownAnim.enabled = true;
		drownRen.enabled = true;
		drownAnim.Play(0);
		yield return new WaitForSeconds(0.5f);



	}

}
