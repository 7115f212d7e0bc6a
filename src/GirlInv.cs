/*
 * Drives the girl scare. A click on her collider hides her sprite and the panel controls, then
 * starts the womanAnim animator and sound and fades out the crying sound. Two seconds later it
 * raises the woman_screamer sprite into view and sets deadScane2.dead. Start hides her and
 * disables her collider while crestHit.crestInventory is set.
 */
using UnityEngine;
using System.Collections;

public class GirlInv: MonoBehaviour {

	GameObject delcry;
	AudioSource audio5;
	BoxCollider girlCol;
	SpriteRenderer AnimRen;
	SpriteRenderer AnimRen2;
	Animator Animat;
	Animator Animat2;
	
	void Start () {
		girlCol = GetComponent<BoxCollider>();
		Animat = GameObject.Find("womanAnim").GetComponent<Animator>();


		if (crestHit.crestInventory) {
			SpriteRenderer spriteGirl = this.GetComponent<SpriteRenderer> ();
			spriteGirl.enabled = false;
			girlCol.enabled = false;
		}

		if (!crestHit.crestInventory) {
			SpriteRenderer spriteGirl = this.GetComponent<SpriteRenderer>();
			spriteGirl.enabled = true;
	}

	}
	
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray; // луч
			ray = Camera.main.ScreenPointToRay (Input.mousePosition); // создается луч			

			if (girlCol.Raycast (ray, out hit, 100.0f)) {


				GameObject.Find ("ContrlPanel").BroadcastMessage ("HideControls", SendMessageOptions.DontRequireReceiver);

				// Disabled so that a second click cannot restart the sequence.
				girlCol.enabled = false;

                SpriteRenderer spriteGirl = GetComponent<SpriteRenderer>();
                spriteGirl.enabled = false;

				Animat.enabled = true;

				AudioSource audio = GameObject.Find ("womanAnim").GetComponent<AudioSource>();
				audio.Play();

				StartCoroutine ("Time");
				StartCoroutine ("Time2");

			}
		}
	}

	IEnumerator Time () {
		delcry = GameObject.Find ("baby_crying");
		if (delcry != null) {
			
			audio5 = delcry.GetComponent<AudioSource>();

			
			// 20 steps of 0.05 volume take about 1 s, then the sound is paused. Clearing vklSound
			// lets crestHit.Start restart the crying on a later load, unless soundCry2 is set.
			for (float f = 1f; f > 0; f-= 0.05f) {
				audio5.volume = f;
				yield return new WaitForSeconds(0.05f);
			}
			
			audio5.Pause();
			soundCry.vklSound = false;
		}
}
	
	IEnumerator Time2 () {

		// This delay overlaps the volume fade in Time, because both coroutines start in the same
		// frame.
		yield return new WaitForSeconds (2);

		GameObject womanScreamer = GameObject.Find ("woman_screamer");

		SpriteRenderer spritewoman = womanScreamer.GetComponent<SpriteRenderer>();
		spritewoman.enabled = true;


		deadScane2.dead = true;

		AudioSource audio = womanScreamer.GetComponent<AudioSource>();
		audio.Play ();


		
		// 15 steps of 0.7236 starting from -10.14 end at y ≈ -0.01 (-10.14 + 14 × 0.7236).
		float position = -10.14f;
		for (int i1 = 0; i1 < 15; i1++) {		
		
			womanScreamer.transform.position = new Vector3 (0.0f,position,-1.4f);
			position += 0.7236f;

			yield return new WaitForSeconds (0.00005f);
		}
		
			
}
}
