/*
 * Polls WhiteIn.manchange every frame. Values 1 and 2 place and scale the ManDark object. Value 3
 * runs the screamer once: it hides the panel controls, removes ManDark, slides the ManScreamer
 * object up, plays the sound and sets deadScane2.dead.
 */
using UnityEngine;
using System.Collections;

public class ManScreamer : MonoBehaviour {

	void Update () {
		if(WhiteIn.manchange == 1){
			GameObject ManDark = GameObject.FindWithTag("ManDark");
			// Values 1 and 2 are reapplied every frame for as long as they hold. The two-argument
			// Vector3 gives a z scale of 0.
			ManDark.transform.position = new Vector3(3.6f, -3.68f,-1.4f);
			ManDark.transform.localScale = new Vector3(0.65f,0.65f);
		}
		if(WhiteIn.manchange == 2){
			GameObject ManDark = GameObject.FindWithTag("ManDark");
			ManDark.transform.position = new Vector3(-5.68f, -5.32f,-1.4f);
			ManDark.transform.localScale = new Vector3(0.8f,0.8f);
		}
		if(WhiteIn.manchange == 3){
			GameObject.Find("ContrlPanel").BroadcastMessage("HideControls", SendMessageOptions.RequireReceiver);
			GameObject ManDark = GameObject.FindWithTag("ManDark");
			Destroy(ManDark);
			StartCoroutine("Fade");
			// Moving the value on to 4 keeps this branch from running again on the next frame.
			WhiteIn.manchange = 4;
			AudioSource sound = GetComponent<AudioSource>();
			sound.Play();
			deadScane2.dead = true;
		}
	}

	IEnumerator Fade()
	{
		GameObject manScreamer = GameObject.FindWithTag("ManScreamer");
		float manscrY = -10.14f;
		// 20 steps of 0.5336 move the object from y -10.14 to about 0; the last position set is
		// -10.14 + 19 × 0.5336 = -0.0016. The wait is shorter than a frame, so this gives roughly
		// one step per frame.
		for (int i = 0;i<20;i++){
			
			manScreamer.transform.position = new Vector3(0,manscrY,-1.4f);
			manscrY+=0.5336f;
			yield return new WaitForSeconds ( 0.00005f);

		}
	}
}
