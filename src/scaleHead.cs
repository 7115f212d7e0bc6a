/*
 * Reacts to clicking the head's sphere collider while the curtain is open (`aOpen.shtorOpen`) and
 * the scalpel is the selected inventory item. It plays a sound, shows a language-specific message
 * and starts `Fade`, which shakes the head by rotating it and then turning it back.
 */
using UnityEngine;
using System.Collections;

public class scaleHead : MonoBehaviour {

	SphereCollider headCol;
	Transform headTran;

	// Use this for initialization
	void Start () {
		headCol = GetComponent<SphereCollider>();
		headTran = GetComponent<Transform>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			// The curtain check comes before the raycast, so the head cannot be clicked while the
			// curtain is closed.
			if(aOpen.shtorOpen){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		//луч из центра камеры в позицию мыши
				if (headCol.Raycast(ray, out hit, 100.0f) && Inventory.scalpelInv && Inventory.scalpelNum == Inventory.InvetoryObjPick) {		//если луч пересекся с коллайдером
					AudioSource audio = GetComponent<AudioSource>();
					audio.Play ();
					StartCoroutine("Fade");
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы втыкаете скальпель в сгнившую голову, ничего не происходит. Для чего вы сделали это? Похоже вы начинаете терять рассудок.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You cut the head with a scalpel. Why did you do this? Looks like you're going crazy.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu coupes la tête avec un scalpel. Pourquoi est-ce que tu as fait ça ? On dirait que tu deviens fou.", SendMessageOptions.DontRequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie verstopfen Skalpell im morsch Kopf — es passiert nichts. Warum hast du das getan? Es sieht aus wie Sie Urteilskraft verlieren.", SendMessageOptions.DontRequireReceiver);
					}
				} 
			}
		}
	}
	IEnumerator Fade () {
		// Ten steps of -1° are followed by ten of +1°, so the head ends at the angle it started
		// from. The tiny waits make each step last about one frame.
		for(int i = 0; i < 10; i++){
			headTran.Rotate(0, 0, -1f);
			yield return new WaitForSeconds (5f / 100000);
		}
		for(int i = 0; i < 10; i++){
			headTran.Rotate(0, 0, 1f);
			yield return new WaitForSeconds (5f / 1000000);
		}
		yield return new WaitForSeconds (1.5f);
	
	}
}
