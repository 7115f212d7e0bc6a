/*
 * Controls the crucifix in the pram. Start begins the crying sound unless it is already playing or
 * has been silenced. A click on the box collider while Inventory.buttonInv1 is false takes the
 * crucifix: the crying fades out through Fade5, the crucifix floats up and fades through Fade,
 * crestInventory is set and a message is broadcast. The static flags carry this state to other
 * scenes and scripts, and CrestHitColider.colidervkl can re-enable the collider each frame.
 */
using UnityEngine;
using System.Collections;

public class crestHit : MonoBehaviour {

	public static bool crestInventory;
	public static bool crestVisible;
	public static bool girlVisible;
	public static bool trigerCrest1 = true;
	public static bool textBaby;

	public static bool soundCry2;
	Vector3 newPosition;

	public BoxCollider colid;
	
	void Start () {
		// vklSound marks the crying as playing, and soundCry2 marks it as stopped by taking the
		// crucifix. The crying therefore starts here only while neither flag is set.
		if (soundCry.vklSound == false && soundCry2 == false) {
			AudioSource audioBebi = GameObject.Find ("baby_crying").GetComponent<AudioSource>();
			audioBebi.volume = 1;
			audioBebi.Play();
			soundCry.vklSound = true;
}
	
		colid = GetComponent<BoxCollider> ();

		// Keeps the crucifix from being taken again on later loads.
		if (crestInventory) {
						colid.enabled = false;
				}
	}





	IEnumerator Fade () {

		trigerCrest1 = false;
		textBaby = true;

		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();

		GameObject CrestObj = GameObject.FindWithTag ("Crest");
		SpriteRenderer renderer = CrestObj.GetComponent<SpriteRenderer>();
		renderer.color = new Color (1, 1, 1, 1);

		float position = 0.44f;
		// About 20 steps: alpha drops from 1 by 0.05 while y rises by 0.023 per step from 0.44,
		// over roughly 0.8 s.
		for (float t = 1; t > 0; t-= 0.05f) {
			renderer.color = new Color (1,1,1,t);
			yield return new WaitForSeconds (0.04f);
			CrestObj.transform.position = new Vector3 (-1.19f,position,0.0f);
			position += 0.023f;
		}
		// Hit reads this flag to hide its own sprite.
		crestVisible = true;

		trigerCrest1 = true;
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray; // луч
			ray = Camera.main.ScreenPointToRay (Input.mousePosition); // создается луч			
			
			if (colid.Raycast (ray, out hit, 100.0f) && Inventory.buttonInv1 == false) {

				GameObject CrestObj = GameObject.FindWithTag ("Crest");
				AudioSource audio = CrestObj.GetComponent<AudioSource>();
				audio.Play();
				CrestHitColider.colidervkl = false;
				colid.enabled = false;
				// Set so that crestHit.Start does not restart the crying on later loads.
				soundCry2 = true;

				StartCoroutine("Fade5");			
				StartCoroutine ("Fade");
				crestInventory = true;
                if(Inventory.lang == 1) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из коляски вы забрали ржавое распятие — жуткий плач прекратился.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 2) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You took a rusted crucifix from a pram, the crying stopped.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 3) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu enlèves un crucifix rouillé du landau, les pleurs se sont arrêtés.", SendMessageOptions.DontRequireReceiver);
                }
                if (Inventory.lang == 4) {
                    GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nahm aus dem Wagen rostigen Kruzifix — Ein unheimliches Heulen aufgehört.", SendMessageOptions.DontRequireReceiver);
                }

			}
		}

		// Checked after the click handling, so a true flag re-enables the collider every frame
		// until something clears it. A click clears it first, which keeps the collider off.
		if (CrestHitColider.colidervkl == true) {
			colid = GetComponent<BoxCollider> ();
			colid.enabled = true;
				}
	}






	IEnumerator Fade5 () {


		AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();

		// 10 steps of 0.1 take about 0.5 s. The assignment after the loop sets exactly 0 despite
		// float drift.
		for (float f = 1f; f > 0; f -= 0.1f) {
			audio.volume = f;
			yield return new WaitForSeconds (0.05f);
				}
		audio.volume = 0;		
				
}

}
