/*
 * Lets the player pull the key out of the well. The key's box collider turns on once
 * Inventory.combinv is true. A click with buttonInv2 and combinv set takes the key: it plays
 * KeySound, sets keyinv, clears combinv and buttonInv2, starts the hand animation, shows a
 * localized line and broadcasts HideWell to ContrlPanel. Other clicks with hangtriger or
 * hooktriger set only broadcast a hint. Those hints are split by crestHit.crestInventory, each
 * branch accepting its own pair of button flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TakeKey : MonoBehaviour {

    public BoxCollider keycolid;
	/// <summary>
	/// One-shot latch so Update enables the collider only once.
	/// </summary>
	bool keyTriger;

	public GameObject KeySound;

	void Start() {
		keycolid  = GetComponent<BoxCollider>();
		KeySound  = GameObject.Find("KeySound");

		// Enables the collider at start if the flag is already set; Update handles it becoming
		// true later.
		if (Inventory.combinv == true) {
			keycolid.enabled = true;
		}
		}
	void Update () {
		if (Inventory.combinv == true && keyTriger == false) {
			keycolid.enabled = true;
			keyTriger = true;
		}


		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (keycolid.Raycast(ray, out hit, 100.0f)) {


				// The pickup path. Clearing combinv makes this condition fail on any later click,
				// and the latch keeps Update from re-enabling the collider.
				if (Inventory.buttonInv2 == true && Inventory.combinv == true) {
					AudioSource aud = KeySound.GetComponent<AudioSource>();
					aud.Play();
					Inventory.combinv = false;
					Inventory.keyinv = true;
					Inventory.buttonInv2 = false;
					keycolid.enabled = false;
					// Fade waits 0.5 s before moving the hand, so the text and HideWell broadcast
					// below happen first.
					StartCoroutine("Fade");
					
					if (Inventory.lang == 1) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы вытягиваете ключ с помощью веревки и крюка, при этом рука медленно уходит в темную глубь воды... Мурашки по коже.", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 2) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up the key, arm slowly drowns... Goosebumps...", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 3) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupère la clé, le bras coule lentement... Tu as la chair de poule...", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen den Schlüssel mit Hilfe des Seils und Haken.Die Hand sank langsam in die dunklen Tiefen des Wassers... Gänsehaut...", SendMessageOptions.DontRequireReceiver);
					}
					// Sent after the localized text. DontRequireReceiver means no error if
					// ContrlPanel has no HideWell handler.
					GameObject.Find("ContrlPanel").BroadcastMessage("HideWell", SendMessageOptions.DontRequireReceiver);
				}

			}
		}

		// Hint blocks run after the pickup in the same Update, so they see buttonInv2 already
		// cleared if a pickup just happened. When crestInventory is true they accept buttonInv3 or
		// buttonInv2.
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (keycolid.Raycast(ray, out hit, 100.0f)) {

				if (Inventory.buttonInv3 == true || Inventory.buttonInv2 == true) {

					if (Inventory.hangtriger == true && crestHit.crestInventory == true) {
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Веревка достает до руки, но ей никак не подцепить ключ...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A rope reaches the key but it can't hook it...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "La corde atteint la clé mais elle ne peut pas l'accrocher...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Das Seil berührt die Hand, aber es nicht den Schlüssel greifen...", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}

			if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (keycolid.Raycast(ray, out hit, 100.0f)) {

				// Same rope text as above, but for crestInventory false, where buttonInv1 or
				// buttonInv2 qualifies. Because of that split, at most one rope hint is sent per
				// click.
				if (Inventory.buttonInv1 == true || Inventory.buttonInv2 == true) {
					
						if (Inventory.hangtriger == true && crestHit.crestInventory == false) {
							if (Inventory.lang == 1) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Веревка достает до руки, но ей никак не подцепить ключ...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 2) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A rope reaches the key but it can't hook it...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 3) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "La corde atteint la clé mais elle ne peut pas l'accrocher...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 4) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Das Seil berührt die Hand, aber es nicht den Schlüssel greifen...", SendMessageOptions.DontRequireReceiver);
							}
						}
					}
				}
			}
		// Hook hints use the same split on crestInventory. If both hangtriger and hooktriger are
		// true, a rope hint and then a hook hint are broadcast on one click.
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (keycolid.Raycast(ray, out hit, 100.0f)) {

				if (Inventory.buttonInv3 == true || Inventory.buttonInv2 == true) {

					if (Inventory.hooktriger == true && crestHit.crestInventory == true) {
						if (Inventory.lang == 1) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Крюк бы подошел для того, чтобы зацепить ключ. Жаль что он коротковат...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 2) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A hook would do great, but it's too short...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 3) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un crochet serait une bonne idée, mais ce n'est pas assez long...", SendMessageOptions.DontRequireReceiver);
						}
						if (Inventory.lang == 4) {
							GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Haken kommen würde, um den Schlüssel zu fangen. Schade, dass er ein wenig zu kurz ist...", SendMessageOptions.DontRequireReceiver);
						}
					}
				}
			}
		}


		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (keycolid.Raycast(ray, out hit, 100.0f)) {

				if (Inventory.buttonInv1 == true || Inventory.buttonInv2 == true) {
					
						if (Inventory.hooktriger == true && crestHit.crestInventory == false) {
							if (Inventory.lang == 1) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Крюк бы подошел для того, чтобы зацепить ключ. Жаль что он коротковат...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 2) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A hook would do great, but it's too short...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 3) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Un crochet serait une bonne idée, mais ce n'est pas assez long...", SendMessageOptions.DontRequireReceiver);
							}
							if (Inventory.lang == 4) {
								GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Haken kommen würde, um den Schlüssel zu fangen. Schade, dass er ein wenig zu kurz ist...", SendMessageOptions.DontRequireReceiver);
							}
						}
					}
				}
			}
		}


	IEnumerator Fade () {
		// The hand object is found by tag once, after the delay, and moved by absolute position.
		// Each step writes the current values first and then lowers them, so the first position is
		// (-0.49, -0.65, -9.2399).
		yield return new WaitForSeconds (0.5f);
		GameObject HandKey = GameObject.FindWithTag ("HandKey");

		float handY = -0.65f;
		float handZ = -9.2399f;
		// t only counts steps: (-7.8 - -10.2) / 0.025 gives about 96 iterations, so y drops
		// about 1.9 and z about 0.96. Float accumulation can add or drop one step.
		for (float t = -10.2f; t < -7.8f; t += 0.025f) {
			HandKey.transform.position = new Vector3 (-0.49f, handY, handZ);

			handY -= 0.02f;
			handZ -= 0.01f;
			yield return new WaitForSeconds (0.0005f);

	}
	}
}
