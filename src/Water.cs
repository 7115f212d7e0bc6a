/*
 * Runs a tap whose on/off state is kept in the static `water` flag, so the state survives when the
 * scene is reloaded. `Start` restores the sound, the animator and full opacity from that flag. A
 * click with no inventory button active toggles the flag and starts a fade: `Time` fades in,
 * `Time2` fades out. A click while water runs, with the dry soda selected, turns the soda wet in
 * `Inventory` and sends a message. Each fade re-enables the collider when it ends, so clicks
 * during a fade are ignored.
 */
using UnityEngine;
using System.Collections;

public class Water : MonoBehaviour {
	/// <summary>
	/// This static flag is shared by every instance and kept across scene loads. It decides the
	/// look at `Start` and which fade a click starts.
	/// </summary>
	public static bool water;
	BoxCollider waterCol;
	Animator waterAnim;
	AudioSource waterAud;
	SpriteRenderer waterRen;


	void Start () {

		waterAud = GetComponent<AudioSource>();
		waterCol = GetComponent<BoxCollider>();
		waterAnim = GetComponent<Animator>();
		waterRen = GetComponent<SpriteRenderer>();

		// When the tap is on at load, alpha is set straight to 1 and no fade runs. When it is off,
		// the sprite colour is left as it is.
		if(water){
			waterAud.Play();
			waterAnim.enabled = true;
			waterRen.color = new Color(1f, 1f, 1f, 1f);
		}
		if(!water){
			waterAud.Stop();
			waterAnim.enabled = false;
		}

	}


	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
			// Clicks are ignored while any of the four inventory buttons is active, so using an
			// item on the tap does not toggle it.
			if (waterCol.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {		//если луч пересекся с коллайдером
				// The collider is disabled right away. Only the end of `Time` or `Time2` turns it
				// back on.
				water = !water;
				waterCol.enabled = false;
				if(water){
					waterAud.Play();
					waterAnim.enabled = true;
					// Stopping by name first keeps two fades from running at once and fighting
					// over the alpha, and a pending fade-out from disabling the running animator.
					StopCoroutine("Time");
					StopCoroutine("Time2");
					StartCoroutine ("Time");
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вода есть, но она темноватого цвета. Не думаю, что стоит ее пить.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Well, at least it has water. Looks cloudy. It.s not the best idea to drink it.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Eh bien, au moins il y'a de l'eau. Elle est trouble. En boire n'est pas la meilleure chose à faire.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Das Wasser ist da, aber es ist dunkeln Farbe. Ich glaube nicht, es lohnt sich, es zu trinken.", SendMessageOptions.DontRequireReceiver);
					}
				}
				if(!water){
					StopCoroutine("Time2");
					StartCoroutine ("Time2");
				}

			}
			// This check runs after the toggle above in the same click, so it reads `water` after
			// any change that click made.
			if (waterCol.Raycast(ray, out hit, 100.0f) && water && !Inventory.sodaWetInv && Inventory.sodaNum == Inventory.InvetoryObjPick) {		//если луч пересекся с коллайдером
				Inventory.sodaInv = false;
				Inventory.sodaWetInv = true;
				// All four inventory buttons are cleared and `buttonPick` is broadcast, so the
				// soda is deselected once it has been used.
				Inventory.buttonInv1 = false;
				Inventory.buttonInv2 = false;
				Inventory.buttonInv3 = false;
				Inventory.buttonInv4 = false;
				GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
				AudioSource audio = GameObject.Find("closeBlur").GetComponent<AudioSource>();
				audio.Play ();
				if(Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Теперь сода стала вязкой — отличное чистящее средство.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Soda is viscous now. A good cleaning resource.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Le bicarbonate de soude est visqueux maintenant. Un bon nettoyant.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Jetzt viskos Soda werden — ein hervorragendes Reinigungsmittel.", SendMessageOptions.DontRequireReceiver);
				}
			}
		}

	}
	IEnumerator Time () {	
		// `t` counts 0 to 20, and `t / 2 / 10` is `t / 20`, so alpha goes 0, 0.05, … 1.0 in 21
		// steps about 0.04 s apart. After that there is a 1.5 s pause before clicks are accepted
		// again.
		for(float t = 0; t < 21; t++){
			float index = t / 2 / 10;
			waterRen.color = new Color(1f, 1f, 1f, index);
			yield return new WaitForSeconds (0.04f);
		}
		yield return new WaitForSeconds (1.5f);
		waterCol.enabled = true;
	}
	IEnumerator Time2 () {	
		for(float t = 0; t < 21; t++){
			// This is the mirror of `Time`: alpha goes from 1.0 down to exactly 0 at `t` = 20.
			float index = 1 - t / 2 / 10;
			waterRen.color = new Color(1f, 1f, 1f, index);
			yield return new WaitForSeconds (0.04f);
		}

		waterCol.enabled = true;

		// The sound stops only after the fade-out, and the animator is disabled 1.5 s later unless
		// the tap is turned on again before then.
		waterAud.Stop();

		yield return new WaitForSeconds (1.5f);
		waterAnim.enabled = false;

	}

}
