/*
 * Animates the doll being placed. It plays its sound and, in about 20 steps of 0.04 s, shrinks the
 * Doll-tagged object from a scale of 1.4 toward 1.2 while raising this sprite's alpha from 0.2 by
 * 0.05 per step. Start also clears both Inventory button flags.
 */
using UnityEngine;
using System.Collections;

public class putDoll : MonoBehaviour {
	
	public Color color;
	
	void Start () {
		StartCoroutine("Fade");

		Inventory.buttonInv1 = false;
		Inventory.buttonInv2 = false;
	}
	
	
	IEnumerator Fade(){

		AudioSource audio = GetComponent<AudioSource>();
		audio.Play ();

		GameObject DollObj = GameObject.FindWithTag ("Doll");
		SpriteRenderer renderer = GetComponent<SpriteRenderer>();
		renderer.color = new Color (1,1,1,0.5f);
		

		GetComponent<Renderer>().enabled = true;
		float alpha = 0.2f;
		for (float t = 1.4f; t > 1.2f; t -= 0.01f) {
			DollObj.transform.localScale = new Vector3 (t,t);
			renderer.color = new Color (1,1,1,alpha);
			alpha += 0.05f;
			yield return new WaitForSeconds (0.04f);		
		}



		yield return new WaitForSeconds (0.05f);
		
		

	}
}
