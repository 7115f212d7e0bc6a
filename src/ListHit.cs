/*
 * Shows the note. A click on this object's collider fades this sprite and slides the large note,
 * tagged List, up into view. A click on the large note then slides it back down and hides it.
 * dellist is static and is set once the slide-up ends. On later loads, Start therefore destroys
 * the objects tagged List and smallList, and ButLeftHouse switches its text.
 */
using UnityEngine;
using System.Collections;


public class ListHit : MonoBehaviour {
	
	public static bool dellist;
	BoxCollider listcolid;
	BoxCollider listcolid2;


	// Use this for initialization
	void Start () {
		GameObject listObj = GameObject.FindWithTag("List");
		listcolid = GetComponent<BoxCollider>();
		listcolid2 = listObj.GetComponent<BoxCollider>();

		if (dellist == true) {Destroy(listObj);
			GameObject smallList = GameObject.FindWithTag("smallList");
			Destroy(smallList);}
	}
	
	IEnumerator Fade() {
		SpriteRenderer renderer = GetComponent<SpriteRenderer>();
		renderer.color = new Color(1F, 1F, 1F, 1);
		GetComponent<Renderer>().enabled = true;
		for (float r = 1; r >0; r -= 0.05f) {
			renderer.color = new Color(1F, 1F, 1F, r);
			yield return new WaitForSeconds (0.04F);
		}
		GameObject listObj = GameObject.FindWithTag("List");
		SpriteRenderer spriteList = listObj.GetComponent<SpriteRenderer>();
		spriteList.enabled = true;
		// The note moves 0.1133 each step for 80 steps, so the last position set is -8.52 + 79 ×
		// 0.1133 ≈ 0.43. That is where Fade2 starts, so the two slides mirror each other.
		float a = -8.52F;
		for (int w = 0; w < 80; w++) {
			listObj.transform.position = new Vector3(0, a, -0.5f);
			a = a + 0.1133F;
			yield return new WaitForSeconds (0.005F);
		}
		// The flag is set only after the slide, so leaving the scene during it leaves the note
		// unread for the other scripts.
		dellist = true;
		// Enabling the large note's collider here is what lets a click start Fade2.
		listcolid2.enabled = true;
		yield return new WaitForSeconds (1.55F);
	}
	IEnumerator Fade2() {
		GameObject listObj = GameObject.FindWithTag("List");
		float a = 0.43F;
		for (int w = 0; w < 80; w++) {
			listObj.transform.position = new Vector3(0, a, -0.5f);
			a = a - 0.1133F;
			yield return new WaitForSeconds (0.005F);
		}
		SpriteRenderer spriteList = listObj.GetComponent<SpriteRenderer>();
		spriteList.enabled = false;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (listcolid.Raycast(ray, out hit, 100)) {
				
				// The collider is disabled first so that a later click on it cannot start Fade
				// again.
				listcolid.enabled = false;
				StartCoroutine ("Fade");
				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "«Не приближайся!» — гласит надпись. В голове не укладывается, что за маньяк мог оставить эту записку.", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A note says <STAY AWAY>, this is not the best thing to find in a cold dark forest..", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une note affiche \"RESTEZ LOIN D'ICI\", ce n'est pas la meilleure chose à trouver dans une sombre et froide forêt...", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "\"Bleiben Sie weg!\" — Die Inschrift lautet. Im Kopf nicht passt, was ein Wahnsinniger die Notiz verlassen konnte.", SendMessageOptions.RequireReceiver);
				}
			}
		}
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (listcolid2.Raycast(ray, out hit, 100)) {
				listcolid2.enabled = false;
				StartCoroutine ("Fade2");
			}
		}
	}
}
