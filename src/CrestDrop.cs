/*
 * Handles dropping the crucifix into the well. A click on the well's sphere collider counts only
 * while the crucifix is held and selected and the key is not yet taken. It then shows a message,
 * starts a fall animation and records the drop in the static crestDrop flag. On later scene loads
 * Start reads that flag to show the crucifix already lying in place and to stop the well reacting
 * to clicks. Taking the key (Inventory.keyinv) also switches the well collider off.
 */
using UnityEngine;
using System.Collections;

public class CrestDrop : MonoBehaviour {



	public GameObject well;
	/// <summary>
	/// Static, so the drop survives scene reloads and is read back in Start.
	/// </summary>
	public static bool crestDrop;
	public SphereCollider wellcolid;
	public BoxCollider Crest;
	public SpriteRenderer render;

	void Start () {

		well = GameObject.Find("6");
		Crest = GetComponent<BoxCollider> ();
		wellcolid = well.GetComponent<SphereCollider> ();

		render = GetComponent<SpriteRenderer> ();
		Transform crest = GetComponent<Transform> ();

		// Restores the end state of CrestVis: fully opaque, at a scale of 0.59, which is close to
		// the 0.6 the animation reaches.
		if (crestDrop == true) {
			wellcolid.enabled = false;
			Crest.enabled = true;
			render.color = new Color (1,1,1,1);
			crest.localScale = new Vector3 (0.59f,0.59f);
		}
	}
	
	void Update () {

		if (Inventory.keyinv == true) {
			wellcolid.enabled = false;
		}

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray; // луч
			ray = Camera.main.ScreenPointToRay (Input.mousePosition); // создается луч			

			// The ray is tested against the well's collider only, so clicks elsewhere are ignored.
			if (wellcolid.Raycast (ray, out hit, 100.0f) == true) {
				if(Inventory.buttonInv1 == true && Inventory.crestinv == true && Inventory.keyinv == false) {

                    if(Inventory.lang == 1) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь дотянуться крестом до руки и случайно роняете его в воду. Теперь вас не покидает ощущение, что вы совершили ужасную ошибку.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 2) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to reach the key with a crucifix, and accidentally drop it into the water. You feel like you've made a terrible mistake.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 3) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'atteindre la clé avec le crucifix, mais tu la fais accidentellement tomber dans l'eau. Tu as l'impression d'avoir fait une terrible erreur.", SendMessageOptions.DontRequireReceiver);
                    }
                    if(Inventory.lang == 4) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen das Kreuz zu den Händen. Versehentlich Sie fallen das Kreuz ins Wasser. Jetzt können Sie das Gefühl nicht los, dass Sie einen schrecklichen Fehler gemacht.", SendMessageOptions.DontRequireReceiver);
                    }


					// Clearing crestHit.crestInventory here also lets GirlInv show the girl sprite
					// on its next Start.
					StartCoroutine ("CrestVis");
					Inventory.buttonInv1 = false;
					crestHit.crestInventory = false;
					Crest.enabled = true;
					crestDrop = true;
					wellcolid.enabled = false;
				}
				
			} 
		}
	}

	IEnumerator CrestVis()
	{
		
		
		float alpha = 0;
		float scale = 2.0f;
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();
		// 21 steps: alpha rises from 0 to 1.0 and scale falls from 2.0 to 0.6 (2.0 - 20 × 0.07).
		// The tiny wait makes each step last about one frame.
		for (int n = 0; n < 21; n++) {
			GameObject CrestObj = GameObject.FindWithTag ("Crest");
			CrestObj.transform.localScale = new Vector3 (scale,scale);
			render.color = new Color (1,1,1,alpha);
			alpha += 0.05f;
			scale -= 0.07f;
			yield return new WaitForSeconds (0.0005f);
		}
		
	}
}
