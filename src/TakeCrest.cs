/*
 * Handles clicks on the crest lying in the well. Its box collider turns on once Inventory.combinv
 * and CrestDrop.crestDrop are both true. A click with Inventory.buttonInv1 and combinv set picks
 * the crest up: it plays KeySound, runs the fade-and-grow animation, updates several static flags
 * and enables the sphere collider on the object named 6. Other clicks with hangtriger or
 * hooktriger set only broadcast a localized line to ContrlPanel, where Inventory.lang 1 to 4
 * selects the language.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TakeCrest : MonoBehaviour {

	public BoxCollider Crest;
	/// <summary>
	/// Latch so Update enables the collider only once instead of every frame.
	/// </summary>
	bool crestTriger;

	public GameObject KeySound;

	public SphereCollider wellcolid;
	public GameObject well;
	public SpriteRenderer render;


	void Start() {
		// Looks the well object up by the name "6"; its sphere collider is turned on only after
		// the crest is picked up.
		well = GameObject.Find("6");
		wellcolid = well.GetComponent<SphereCollider>();
		Crest = GetComponent<BoxCollider>();
		KeySound  = GameObject.Find("KeySound");
		render = GetComponent<SpriteRenderer>();

		// Covers the case where both flags are already true when this object starts, before the
		// first Update.
		if (Inventory.combinv == true && CrestDrop.crestDrop == true) {
			Crest.enabled = true;
		}
		}
	void Update () {
		// Picks up the flags if they become true later. After one enable the latch stays set, so
		// this block never re-enables the collider once the pickup has disabled it.
		if (Inventory.combinv == true && crestTriger == false && CrestDrop.crestDrop == true) {
			Crest.enabled = true;
			crestTriger = true;
		}


		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Crest.Raycast(ray, out hit, 100.0f)) {


				// The pickup path. Every changeText broadcast in this class uses
				// DontRequireReceiver, so a missing handler raises no error, and a lang outside
				// 1..4 sends no text.
				if (Inventory.buttonInv1 == true && Inventory.combinv == true) {
					AudioSource aud = KeySound.GetComponent<AudioSource>();
					aud.Play();
					StartCoroutine("CrestVis");
					// These writes hand the crest to crestHit, clear the selected inventory flag
					// and the drop flag, and block further clicks on the crest. They also open the
					// well's collider for the next step.
					crestHit.crestInventory = true;
					Inventory.buttonInv1 = false;
					CrestDrop.crestDrop = false;
					Crest.enabled = false;
					wellcolid.enabled = true;
					if (Inventory.lang == 1) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из колодца веет сыростью. Вода плотная и темная, пить ее было бы сомнительной идеей.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A damp scent is coming from the well. Water is dark and stout. It would not be wise to drink it.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une odeur de moisi s'échappe du puits. L'eau est sombre. Il serait sage de ne pas la boire.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Von der Brunnenanlage bläst Feuchtigkeit. Dies ist eine zweifelhafte Idee, dass Wasser zu trinken.", SendMessageOptions.DontRequireReceiver);
					}

				}

			}
		}

		// Each click block repeats the ray test independently. Because the pickup above has
		// already cleared buttonInv1, these hint checks see the cleared value in the same frame.
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Crest.Raycast(ray, out hit, 100.0f)) {

				if (Inventory.buttonInv1 == true || Inventory.buttonInv2 == true) {

					// The rope hint. If hooktriger is also true, the hook hint below is broadcast
					// right after it on the same click.
					if (Inventory.hangtriger == true) {
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Веревка достает до руки, но ей никак не подцепить крест. Как вам могло прийти в голову такое — выкинуть крест..", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A rope reaches the key but it can't hook the crucifix. How did you even came up with an idea to throw away the crucifix?", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "La corde atteint la clé mais elle ne peut pas accrocher le crucifix. Comment est-ce que tu es arrivé à l'idée de lancer le crucifix?", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Das Seil berührt die Hand, aber es nicht das Kreuz greifen. Wie Sie in den Sinn kommen könnte, das Kreuz zu werfen...", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Crest.Raycast(ray, out hit, 100.0f)) {

				if (Inventory.buttonInv1 == true || Inventory.buttonInv2 == true) {

					if (Inventory.hooktriger == true) {
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Крюком можно было бы попробовать зацепить крест. Жаль что он коротковат.. Может вам швырнуть в колодец еще что нибудь?", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A hook would do great to pick a crucifix, but it's too short. Maybe you should throw there something else, ay?", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un crochet serait parfait pour prendre le crucifix, mais c'est trop court. Peut-être que tu devrais lancer ça autre part, hein?", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Haken könnte versuchen, das Kreuz zu fangen. Schade, dass er ein wenig zu kurz ist ... Kann schleudern in die Brunnenanlage noch etwas ist?", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}

	}


	/// <summary>
	/// Runs 21 steps. Alpha drops by 0.05 and scale rises by 0.07 after each write, so the last
	/// values written are alpha 1 - 20 × 0.05 = 0 and scale 0.6 + 20 × 0.07 = 2.0. Scale goes to
	/// the object tagged Crest, while alpha goes to this object's own renderer.
	/// </summary>
	IEnumerator CrestVis() {

		float alpha = 1f;
		float scale = 0.6f;

		for (int i = 0; i < 21; i++) {
			
			// Looked up again on every step; the two-argument Vector3 sets z scale to 0.
			GameObject CrestObj = GameObject.FindWithTag ("Crest");
			CrestObj.transform.localScale = new Vector3 (scale, scale);

			render.color = new Color(1f, 1f, 1f, alpha);

			alpha -= 0.05f;
			scale += 0.07f;
			// The wait is shorter than a frame, so each step takes at least one frame.
			yield return new WaitForSeconds (0.0005f);

	}
	}
}
