/*
 * Handles a click on the closed-curtain sprite. It shows this sprite with its animation, hides the
 * "open" sprite's renderer and sets `aOpen.shtorOpen` to false. Half a second later it turns on
 * the collider of the "open" object.
 */
using UnityEngine;
using System.Collections;

public class aClose : MonoBehaviour {
	GameObject open;
	BoxCollider closeColid;
	SpriteRenderer shCloserender;
	SpriteRenderer shOpenrender;
	Animator shCloseanim;
	

	void Start () {
		closeColid = GetComponent<BoxCollider>();		//коллайдер открытой шторки
		open = GameObject.Find("open");
		shCloseanim = GetComponent<Animator>();
		shCloserender = GetComponent<SpriteRenderer>();
		shOpenrender = open.GetComponent<SpriteRenderer>();
		// The animator starts disabled so the closing clip plays only after a click turns it on.
		shCloseanim.enabled = false;
	}
	

	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
			if (closeColid.Raycast(ray, out hit, 100.0f) && !Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4) {		//если луч пересекся с коллайдером
				// This object's own collider stays off after the click. Only the "open" collider
				// comes back, in `Time`.
				closeColid.enabled = false;
				shCloseanim.enabled = true;
				shCloserender.enabled = true;
				shOpenrender.enabled = false;
				StartCoroutine("Time");
				shCloseanim.Play (0);
				aOpen.shtorOpen = false;

				AudioSource audio = GetComponent<AudioSource>();
				audio.Play ();
			}
		}
	}
	IEnumerator Time () {		//включает коллайдер после паузы, чтобы предотвратить повторное нажатие
		BoxCollider openColid = open.GetComponent<BoxCollider>();
		yield return new WaitForSeconds (0.5f);
		openColid.enabled = true;
		
	}
}
