/*
 * Toggles a shower curtain with one collider, tracking its state in the static `shtorOpen` flag,
 * which `aClose` and `scaleHead` also read. A click plays the `shtoraOpen` or `shtoraClose` clip
 * and flips the flag. The first opening also plays the `bathroom2` sound and shows the head text,
 * guarded by the static `seeHead`. Each click turns the collider off, and `Time` turns it back on
 * after 0.5 s.
 */
using UnityEngine;
using System.Collections;

public class aOpen : MonoBehaviour {
	public static bool shtorOpen;
	/// <summary>
	/// Because this flag is static, the head reveal happens once per run, not once per scene load.
	/// </summary>
	public static bool seeHead;
	BoxCollider openColid;
	Animation shOpenanim;

	void Start () {
		openColid = GetComponent<BoxCollider>();
		shOpenanim = GetComponent<Animation>();
		
		if(shtorOpen){
			gameObject.transform.localScale = new Vector3(0.5f, 2, 1);			//при заходе в комнату, где шторка уже открыта, а анимации нет, эта команда делает открытую шторку
		}
	}
	

	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
			// The opening branch needs `shtorOpen` false, and the closing branch below needs it
			// true. Both also need all four inventory buttons to be inactive.
			if (openColid.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4 && !shtorOpen) {		//если луч пересекся с коллайдером
				openColid.enabled = false;
				StartCoroutine("Time");
				shOpenanim.Play ("shtoraOpen");
				shtorOpen = true;

				// The reveal is tied to the first opening only. Closing and reopening the curtain
				// plays just the curtain sound.
				if(!seeHead){
					seeHead = true;
					AudioSource head = GameObject.Find("bathroom2").GetComponent<AudioSource>();
					head.Play ();
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","О черт! В ванной лежит полуразложившаяся голова. Что происходит в этом доме?!", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Damn it! There is a rotten head in a tub! What a hell?!", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Bon sang ! Il y a une foutue tête dans la baignoire ! Et merde?!", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Oh, Scheiße! Das Bad ist halb morsch Kopf. Was passiert in diesem Haus?", SendMessageOptions.DontRequireReceiver);
					}
				}

				AudioSource audio = GetComponent<AudioSource>();
				audio.Play ();
			} 
			// This is the closing branch. It mirrors the opening one but has no text or extra
			// sound.
			if (openColid.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4 && shtorOpen) {		//если луч пересекся с коллайдером
				openColid.enabled = false;
				StartCoroutine("Time");
				shOpenanim.Play ("shtoraClose");
				shtorOpen = false;

				AudioSource audio = GetComponent<AudioSource>();
				audio.Play ();
			}
		}
	}
	IEnumerator Time () {		//включает коллайдер после паузы, чтобы предотвратить повторное нажатие

		yield return new WaitForSeconds (0.5f);
		openColid.enabled = true;
		
	}
}
