/*
 * Handles the flush lever and the key it gives. Before `PlayBobina.key2found` is set, a click only
 * plays a sound and shows a message. After it is set, if the key is not held and the dinner door
 * is closed, a click adds the key to `Inventory`. It then shows the key sprite, hides the controls
 * and darkens the screen in `Poster`. Clicking the shown key hides it, restores the controls and
 * fades back in `PosterOff`, which then clears `key2found`.
 */
using UnityEngine;
using System.Collections;

public class tolkanSliv : MonoBehaviour {
	GameObject keyDinner;
	GameObject TakeKey;
	BoxCollider tolkan;
	BoxCollider keyDinnerCol;
	SpriteRenderer keyDinnerRen;
	SpriteRenderer darkBlur;
	AudioSource keyDinnerAud;
	AudioSource TakeKeyAud;
	
	void Start () {

		keyDinner = GameObject.Find("keyDinner");
		TakeKey = GameObject.Find("TakeKey");
		darkBlur = GameObject.Find("dark").GetComponent<SpriteRenderer>();
		tolkan = GetComponent<BoxCollider>();
		keyDinnerCol = keyDinner.GetComponent<BoxCollider>();							//коллайдер выпавшего ключа
		keyDinnerRen = keyDinner.GetComponent<SpriteRenderer>();
		keyDinnerAud = keyDinner.GetComponent<AudioSource>();
		TakeKeyAud = TakeKey.GetComponent<AudioSource>();
	}
	
	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
			// The two lever checks test opposite values of `key2found`, and nothing in between
			// changes it, so one click runs at most one of them.
			if (tolkan.Raycast(ray, out hit, 100.0f) && !PlayBobina.key2found) {		//если луч пересекся с коллайдером
				AudioSource audio = GetComponent<AudioSource>();
				audio.Play ();
				if(Inventory.lang == 1){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Несмотря на запущенность этого дома, вода в нем по-прежнему есть.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 2){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Well, at least it has water. Works fine.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 3){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Bon, au moins, il y a de l'eau. Ça marche bien.", SendMessageOptions.DontRequireReceiver);
				}
				if(Inventory.lang == 4){
					GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Trotz die Verwahrlosung des Hauses, ist das Wasser immer noch da.", SendMessageOptions.DontRequireReceiver);
				}
			}
			if (tolkan.Raycast(ray, out hit, 100.0f) && PlayBobina.key2found && !Inventory.keyDinnerInv && !OpenDinner.openDoorDinner) {		//если луч пересекся с коллайдером
				Inventory.keyDinnerInv = true;
				// The inventory counter is increased first, and its new value becomes the key's
				// slot number in `keyDinnerNum`.
				Inventory.InvetoryObjNum++;
				Inventory.keyDinnerNum = Inventory.InvetoryObjNum;
				keyDinnerRen.enabled = true;
				Inventory.showInventory = false;
				GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("Poster");
			}

			// The key's collider is turned on only at the end of `Poster`, so this check responds
			// only once the screen has finished darkening.
			if (keyDinnerCol.Raycast(ray, out hit, 100.0f)) {		//если луч пересекся с коллайдером
				keyDinnerCol.enabled = false;
				Inventory.keyDinnerInv = true;
				keyDinnerRen.enabled = false;
				GameObject.Find("ContrlPanel").BroadcastMessage("ShowControls", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("ContrlPanel").BroadcastMessage ("Showbut4", SendMessageOptions.DontRequireReceiver);
				StartCoroutine ("PosterOff");
				keyDinnerAud.Play ();
			}
		}

	}
	IEnumerator Poster () {
		TakeKeyAud.Play ();
		// Alpha rises from 0 in 0.05 steps while below 0.6, so the screen darkens only partway.
		for(float i = 0; i < 0.6f; i += 0.05f){
			yield return new WaitForSeconds (0.0005f);
			darkBlur.color = new Color(1f, 1f, 1f, i);
		}
		keyDinnerCol.enabled = true;
	}
	IEnumerator PosterOff () {
		for(float i = 0.6f; i > 0.0f; i -= 0.05f){
			yield return new WaitForSeconds (0.0005f);
			darkBlur.color = new Color(1f, 1f, 1f, i);
		}
		// Clearing `key2found` after the fade means later lever clicks show the plain water
		// message again.
		PlayBobina.key2found = false;
	}
}
