/*
 * Drives the dark man on the path and his removal with the crest. The static mangone records that
 * he is gone: when it is set, Start destroys the man, crest and ManGone objects, and otherwise it
 * starts the sway on anchorMan. Update accepts a click on this collider only while
 * crestHit.crestInventory and Inventory.buttonInv1 both hold. The click sets the flags, updates
 * the text and the first button, and starts Fade, which lifts the crest, starts the vanish
 * animation and Hide, then brings the crest back and destroys it. ButMan reads mangone to choose
 * its texts on later visits.
 */
using UnityEngine;
using System.Collections;

public class crestcoliderman : MonoBehaviour {

	public static bool mangone;
	
	void Start () {
		
		if(mangone){
			GameObject ManGone = GameObject.FindWithTag("ManGone");
			GameObject ManDark = GameObject.FindWithTag("ManDark");
			GameObject crest = GameObject.FindWithTag("Crest");
			Destroy(ManDark);
			Destroy(crest);
			Destroy(ManGone);
		}else{StartCoroutine("manRotate");}
		
	}
	void Update () {
		Collider colid = GetComponent<Collider>();
		// A hit clears Inventory.buttonInv1, which makes this condition false afterwards, so the
		// crest works only once per setting of that flag.
		if(crestHit.crestInventory && Inventory.buttonInv1){
			if(Input.GetMouseButtonDown(0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (colid.Raycast(ray, out hit, 100))
				{
					mangone = true;
					Inventory.mandead = true;
					StartCoroutine("Fade");
					Inventory.buttonInv1 = false;
					// Uses the same button layout as ButMan: a label, then the name string Scane8,
					// sent as showBut3. This replaces the first choice immediately, with no
					// reload.
					object[] go = new object[2];
					if(Inventory.lang == 1){
						go[0] = "Пройти дальше";
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы достали крест, и в этот момент человека в черном забила дрожь, и он унесся вдаль. Вам показалось, что он буквально превратился в облако едкого дыма. Страх окутывает вас, но выхода нет, придется идти дальше.", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 2){
						go[0] = "Go Forth";
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You take out the crucifix and this moment a dark man starts to tremble. He literally turned into a cloud of black smoke and flew away. You're frightened. Now the path is free.", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 3){
						go[0] = "Aller tout droit";
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sors le crucifix et à ce moment l'homme sombre commence à trembler. Il s'est littéralement transformé en un nuage de fumée noire et s'est envolé. Tu est transi de peur. La voie est libre maintenant.", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 4){
						go[0] = "Gahan geradeaus";
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie rausziehen das Kreuz. Schwarzer Mann begann zu zittern und lief weg. Sie dachte, dass er buchstäblich in eine Wolke von beißendem Rauch verwandelt. Angst umgibt Sie, aber es gibt kein Entkommen, es notwendig ist, weiter zu gehen.", SendMessageOptions.RequireReceiver);
					}
					go[1] = "Scane8";
		    		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", go, SendMessageOptions.RequireReceiver);
				}
			}
		}
	}
	
	IEnumerator Fade()
	{
		GameObject crestObj = GameObject.FindWithTag("Crest");
		SpriteRenderer spriteCrest = crestObj.GetComponent<SpriteRenderer>();
		spriteCrest.enabled = true;
		float crestX = 2.73f;
		float crestY = -9.39f;
		// 70 steps move the crest up 0.1 and right 0.01 from (2.73, -9.39). The last position set
		// is (3.42, -2.49), which is exactly where the return path below begins, and the rotation
		// adds up to -10.5°.
		for (int i = 0;i<70;i++){
			crestObj.transform.position = new Vector3(crestX,crestY,-1f);
			crestY+=0.1f;
			crestX+=0.01f;
			crestObj.transform.Rotate(0,0,-0.15f);
			yield return new WaitForSeconds(0.005f);
		}
		// The vanish sound starts and the anchorMan sound stops before the Animator is enabled.
		GameObject anime = GameObject.FindWithTag("ManGonaAnim");
		AudioSource gone = anime.GetComponent<AudioSource>();
		gone.Play();
		GameObject.Find("anchorMan").GetComponent<AudioSource>().Stop();
		GameObject.FindWithTag("ManGonaAnim").GetComponent<Animator>().enabled = true;

		
		// Hide runs in parallel, so its 2 s wait overlaps this coroutine's 0.5 s pause and its 70
		// return steps.
		StartCoroutine("Hide");
		
	

		yield return new WaitForSeconds(0.5f);

		float manX = 3.41999f;
		float manY = -2.49f;
		// This mirrors the first loop: down 0.1 and left 0.01 per step with +0.15° rotation. The
		// crest ends near its starting point with its rotation undone, and is then destroyed.
		for (int i = 0;i<70;i++){
			crestObj.transform.position = new Vector3(manX,manY,-1f);
			manY-=0.1f;
			manX-=0.01f;
			crestObj.transform.Rotate(0,0,0.15f);
			yield return new WaitForSeconds(0.005f);
		}
		Destroy(crestObj);
	}
	IEnumerator Hide()
	{
		
		yield return new WaitForSeconds(2f);
		// The vanish sprite is hidden and ManDark removed 2 s after Hide starts, whether or not
		// the crest has finished returning.
		GameObject.FindWithTag("ManGonaAnim").GetComponent<SpriteRenderer>().enabled = false;
		Destroy(GameObject.FindWithTag("ManDark"));
	}
	
	
	IEnumerator manRotate()
	{

		GameObject ManDark = GameObject.Find("anchorMan");
		if(!mangone){
			// The counter i is never advanced, so the sway repeats indefinitely. 10 steps of
			// +0.2°, 20 of -0.2° and 10 of +0.2° at 0.05 s swing anchorMan 2° each way, one 2 s
			// cycle after another.
			for(int i =0;i<100;){
				for(int j =0;j<10;j++){
					ManDark.transform.Rotate(0,0,0.2f);
					yield return new WaitForSeconds(0.05f);
				}
				for(int j =0;j<20;j++){
					ManDark.transform.Rotate(0,0,-0.2f);
					yield return new WaitForSeconds(0.05f);
				}
				for(int j =0;j<10;j++){
					ManDark.transform.Rotate(0,0,0.2f);
					yield return new WaitForSeconds(0.05f);
				}
				
			}
		}
	}
}
