/*
 * Sets up the basement scene when it starts. On narrow screens it enlarges the camera view and
 * moves the menu and bag buttons. It then sends the scene's intro text and one button to the
 * control panel. Both methods pick their text with Inventory.lang, where each value from 1 to 4
 * selects one language. Exit is a coroutine, so it only runs when started through StartCoroutine;
 * it plays the sound on the object named man and then replaces the panel text.
 */
using UnityEngine;
using System.Collections;

public class ButBasement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The menu button is turned off while in the basement; ButPaused on MenuBut handles
		// offMenu.
		GameObject.Find ("MenuBut").BroadcastMessage ("offMenu", SendMessageOptions.RequireReceiver);
		// Slot 0 holds the button label and slot 1 a scene name. If lang is outside 1 to 4, slot 0
		// is still null when the array is sent.
		object[] option3 = new object[2];
		// The casts to float matter, because integer division of 1024 by 768 gives 1. As floats it
		// gives about 1.33, which is below 1.4 and takes this branch. A 16:9 screen gives about
		// 1.78 and keeps the scene's own layout.
		if ((float)Screen.width / (float)Screen.height < 1.4f) {
			var cam = GetComponent<Camera>();
			cam.orthographicSize = 6.5f;
			RectTransform myTransformM = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			myTransformM.anchorMin = new Vector2 (0.000f, 0.885f);
			RectTransform myTransform = GameObject.Find ("BagBut").GetComponent<RectTransform>();
			myTransform.anchorMin = new Vector2 (0.9f, 0.885f);
		}
		if (Inventory.lang == 1) {
			option3[0] = "Выйти из подвала";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Старые двери привели вас в подвал дома и закрылись за вами намертво. Пахнет сыростью. Темно – не возможно ничего разглядеть.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 2) {
			option3[0] = "Leave the basement";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Old doors led to the basement, and and shortly closed after you stepped in it. It's too dark too here.", SendMessageOptions.RequireReceiver);
			
		}
		if (Inventory.lang == 3) {
			option3[0] = "Quitter le sous-sol";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Les vielles portes mènaient au sous-sol, et se sont refermés aussitôt franchies. Il fait trop sombre ici.", SendMessageOptions.RequireReceiver);
			
		}
		if (Inventory.lang == 4) {
			option3[0] = "Raus aus dem Keller";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Alte Türen führen Sie in das Haus Keller und fest hinter sich geschlossen. Es riecht nach feuchter. Dark — es ist unmöglich, etwas zu sehen.", SendMessageOptions.RequireReceiver);
			
		}
		// Scane1 is never loaded: the panel starts Exit for this button, and the doors stay shut.
		option3 [1] = "Scane1";
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", option3, SendMessageOptions.RequireReceiver);
	}
	IEnumerator Exit() {
		var audio = GameObject.Find ("man").GetComponent<AudioSource> ();
		audio.Play ();
		// WaitForSeconds resumes no earlier than a following frame, so this tiny wait leaves about
		// one frame between the sound starting and the text changing.
		yield return new WaitForSeconds(0.0005f);
		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы пытаетесь открыть двери подвала.Такое ощущение, что кто - то завалил дверь чем - то тяжелым снаружи. Ваш сердечный ритм участился.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You’re trying to open up the doors behind you, but it’s useless. like if someone held them outside.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu essayes d'ouvrir les portes derrière toi, mais c'est sans espoir. Comme si quelqu'un retenait les portes à l'extérieur.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie versuchen die Kellertür zu öffnen. Es scheint, dass jemand sie mit etwas schwer heraus gefüllt hat. Ihr Puls beschleunigt.", SendMessageOptions.RequireReceiver);
		}

	}

	
}
