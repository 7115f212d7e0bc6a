/*
 * Runs the basement encounter with a dark figure. On start it fades out and removes the forest
 * ambience, fades the figure in and posts a caption in the current language. Then, up to four
 * times at three-second intervals, it sets WhiteIn.whitein and plays a step sound while
 * WhiteIn.kill is false. Update lets a click on the figure, with Inventory.buttonInv1 set, trigger
 * its death. It also reacts to the shared WhiteIn.manchange value: stages 1 to 3 move and enlarge
 * the figure, stages 4 and 6 each run once by advancing the value, and the Death fade finally sets
 * it to 8.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ManBasmentSreamer : MonoBehaviour
{	
	private GameObject mandeath;
	private GameObject man;
	private SpriteRenderer mansprite;
	private SpriteRenderer render;
	/// <summary>
	/// Collider of the figure. The click test in Update raycasts against this collider alone, so
	/// other colliders in front of it do not block the hit.
	/// </summary>
	private BoxCollider coliderMan;
	private GameObject stepSound;
	private void Start ()
	{		
		StartCoroutine ("AudOff");		
		stepSound = GameObject.Find ("BasementBlur");		
		mandeath = GameObject.Find ("deathman");
		man = GameObject.Find ("man");
		coliderMan = man.GetComponent<BoxCollider> ();
		render = mandeath.GetComponent<SpriteRenderer> ();		
		mansprite = man.GetComponent<SpriteRenderer> ();
		// Alpha 0 keeps the figure invisible until Screamer fades it in.
		mansprite.color = new Color (1f, 1f, 1f, 0);		
		// Started only after stepSound is found, because the coroutine runs up to its first yield
		// inside this call and reads stepSound there.
		StartCoroutine ("Screamer");
	}
	IEnumerator AudOff ()
	{
		GameObject del = GameObject.Find ("forest_ambience");		
		AudioSource delaud = del.GetComponent<AudioSource> ();
		// Volume drops by 0.02 every 0.05 s, so about 50 steps take the ambience from 1 to silent
		// in roughly 2.5 s before the object is destroyed.
		for (float i = 1f; i > 0; ) {
			delaud.volume = i;			
			yield return new WaitForSeconds (.05f);
			i -= 0.02f;
		}
		Destroy (del);
	}
	IEnumerator Screamer ()
	{
		AudioSource sound = stepSound.GetComponent<AudioSource> ();
		yield return new WaitForSeconds (4);
		// Inventory.lang picks the caption: 1 Russian, 2 English, 3 French, 4 German. Any other
		// value posts nothing.
		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "В проходе вы видите очертания человека. Фигура медленно двигается в вашу сторону. Похоже, это тот самый мужчина из леса. Вас охватывает ужас при звуке его шагов.", SendMessageOptions.DontRequireReceiver);
		}
		
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You see a silhouette that appeared at the end of the pathway. You think you've seen it before. It's a dark man! He is coming at you.", SendMessageOptions.DontRequireReceiver);
		}
		
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu vois une silhouette qui apparaît au bout du sentier. Tu penses l'avoir déjà aperçu avant. C'est l'homme sombre ! Il vient vers toi.", SendMessageOptions.DontRequireReceiver);
		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "In der Passage sehen Sie die Umrisse einer Person. Die Figur bewegt sich langsam in Ihre Richtung. Es scheint, dass dies der Mann des Waldes ist. Sie sind in Terror beim Klang seiner Schritte.", SendMessageOptions.DontRequireReceiver);
		}
		// Alpha climbs by 0.05 every 0.15 s from 0 until it passes 1, which is about 21 steps or 3
		// s of fade-in.
		for (float i = 0f; i < 1.05; ) {
			mansprite.color = new Color (1f, 1f, 1f, i);			
			yield return new WaitForSeconds (.15f);
			i += 0.05f;
		}
		yield return new WaitForSeconds (3);
		// Each of the four checks is skipped once WhiteIn.kill is true, so killing the figure
		// stops the remaining steps.
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play ();
		}
		yield return new WaitForSeconds (3);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play ();
		}
		yield return new WaitForSeconds (3);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play ();
		}
		yield return new WaitForSeconds (3);
		if (WhiteIn.kill == false) {
			WhiteIn.whitein = true;
			sound.Play ();
		}
	}	
	
	private void Update ()
	{		
		if (deadScane2.dead == false) {
			if (Input.GetMouseButtonDown (0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);			
				// The 100 is the ray length, and all three conditions must hold. Clearing
				// Inventory.buttonInv1 below keeps a second click from repeating this branch until
				// the flag is set again.
				if (coliderMan.Raycast (ray, out hit, 100) && Inventory.buttonInv1 && WhiteIn.kill == false) { //Крест
					WhiteIn.killman = true;
					Inventory.buttonInv1 = false;					
					WhiteIn.killtext = true;
					crestHit.crestInventory = false;
					AudioSource mandeathsound = GameObject.Find ("deathman").GetComponent<AudioSource> ();
					mandeathsound.Play ();
					if (Inventory.lang == 1) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы вытаскиваете старый крест и пытаетесь ударить им мужчину. Успех! Крест входит в силуэт как в кусок масла. Мужчина издает душераздирающий крик и растворяется на ваших глазах.", SendMessageOptions.DontRequireReceiver);
					}

					if (Inventory.lang == 2) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You take out an old crucifix and hit a man with it. Success! He scream in agony and slowly disappears. What is this thing?!", SendMessageOptions.DontRequireReceiver);
					}

					if (Inventory.lang == 3) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu prends le vieux crucifix et frappes l'homme avec. Réussite totale ! Il hurle à l'agonie et disparaît lentement. Quelle était cette chose?", SendMessageOptions.DontRequireReceiver);
					}
					if (Inventory.lang == 4) {
						GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie ziehen das alte Kreuz heraus und hit man. Erfolg! Das Kreuz kommt in der Silhouette wie in einem Stück Butter. Man veröffentlicht einen markerschütternden Schrei und verschwindet vor unseren Augen.", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
		// States 1 to 3 rewrite position and scale every frame while the value holds, so the
		// figure steps closer and grows from 0.8 to 1.6.
		if (WhiteIn.manchange == 1) {            //мужчина двигается
			GameObject.FindWithTag ("ManDark").transform.position = new Vector3 (3.19f, 0.29f, -1.4f);
			GameObject.FindWithTag ("ManDark").transform.localScale = new Vector3 (0.8f, 0.8f);
		}
		if (WhiteIn.manchange == 2) {
			GameObject.FindWithTag ("ManDark").transform.position = new Vector3 (-0.99f, -0.67f, -1.4f);
			GameObject.FindWithTag ("ManDark").transform.localScale = new Vector3 (1.2f, 1.2f);
		}
		if (WhiteIn.manchange == 3) {
			GameObject.FindWithTag ("ManDark").transform.position = new Vector3 (2.84f, -1.58f, -1.4f);
			GameObject.FindWithTag ("ManDark").transform.localScale = new Vector3 (1.6f, 1.6f);
		}			
		// Moving the value to 5 at once makes this branch run only once. Setting deadScane2.dead
		// turns off the click test above from the next frame.
		if (WhiteIn.manchange == 4) {
			Destroy (GameObject.FindWithTag ("ManDark"));
			StartCoroutine ("Fade");
			WhiteIn.manchange = 5;	
			AudioSource sound = GetComponent<AudioSource> ();
			sound.Play ();
			deadScane2.dead = true;
		}		
		// Swaps the live figure for the death sprite and advances to 7, so Death is started only
		// once.
		if (WhiteIn.manchange == 6) {
			coliderMan.enabled = false;
			mansprite.enabled = false;
			render.enabled = true;
			WhiteIn.manchange = 7;
			StartCoroutine ("Death");
		}
	}
	IEnumerator Fade ()
	{
		GameObject manScreamer = GameObject.FindWithTag ("ManScreamer");
		float i = -10.14f;
		// The figure rises 0.3336 per step over 30 steps, from y -10.14 to about -0.47 on the last
		// one. The tiny wait resumes roughly once per frame.
		for (int step = 0; step < 30; step++) {
			manScreamer.transform.position = new Vector3 (0, i, -1.4f);
			i += 0.3336f;
			yield return new WaitForSeconds (.00005f);
		}
	}
	IEnumerator Death ()
	{
		for (float i = 1f; i > 0; ) {
			render.color = new Color (1f, 1f, 1f, i);
			yield return new WaitForSeconds (.15f);
			i -= 0.05f;
		}
		// The loop's last alpha is about 0.05, so this clears it fully.
		render.color = new Color (1f, 1f, 1f, 0);
		// State 8 is the value PosterColid waits for before its poster can be opened.
		WhiteIn.manchange = 8;
	}
}
