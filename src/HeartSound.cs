/*
 * Runs the game's opening once per saved preferences, and otherwise goes straight to the three-way
 * fork. On the first run, Start plays this object's sound and starts three coroutines that run
 * side by side. Heart fades that sound, and ShowTutorial shows the wake-up text, darkens the scene
 * and then shows the bag text. moveArrow keeps six arrow sprites bobbing. The saved flag is
 * written in that same Start, so every later launch skips the intro, even if the player left it
 * halfway.
 */
using UnityEngine;
using System.Collections;

public class HeartSound : MonoBehaviour {
	/// <summary>
	/// Mirrors the saved preference; after Start it is always true.
	/// </summary>
	public static bool heartSound;
	public static bool showBag;
	public static bool showInv;
	public static bool showButtons;
	public static bool showMenu;
	/// <summary>
	/// Set to 1 by ShowTutorial when the bag text appears and to 6 by ShowFork.
	/// </summary>
	public static int showTextTutorial;


	// Use this for initialization
	void Start () {
		// The preference is stored as a string. A missing key does not equal "true", so a fresh
		// install plays the intro.
		heartSound = (PlayerPrefs.GetString ("heartSound") == "true");
		if (heartSound == false) {
			var playing = GetComponent<AudioSource> ();
			playing.Play ();
			StartCoroutine ("Heart");
			StartCoroutine ("ShowTutorial");
			StartCoroutine ("moveArrow");
			heartSound = true;
			// bool.ToString gives "True", so ToLower is needed for the string comparison at the
			// top of Start to match on the next launch.
			PlayerPrefs.SetString("heartSound", heartSound.ToString().ToLower());
		} else {
			ShowFork ();
		}
	}
	/// <summary>
	/// The fork's three paths, offered on a later visit or when opening the bag ends the intro.
	/// </summary>
	public void ShowFork () {
		// Setting 6 here puts the player, returning or just past the intro at the bag, beyond the
		// tutorial steps that ShowTutorial starts at 1.
		showTextTutorial = 6;
		// Each array pairs a button label with a scene name: left with Scane5, right with Scane2
		// and forward with Scane7.
		object[] option4 = new object[2];
		object[] option5 = new object[2];
		object[] option8 = new object[2];
		if (Inventory.lang == 1) {
			option4[0] = "Пойти налево";
			option5[0] = "Пойти направо";
			option8[0] = "Пойти прямо";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Холод пронизывает вас, нужно скорее найти кров... Хотя бы на ночь.", SendMessageOptions.RequireReceiver);
		}
		if (Inventory.lang == 2) {
			option4[0] = "Go Left";
			option5[0] = "Go Right";
			option8[0] = "Go Forth";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "It's freezing cold out here, you better find a shelter. At least for the night.", SendMessageOptions.RequireReceiver);
		}
		if (Inventory.lang == 3) {
			option4[0] = "Aller à gauche";
			option5[0] = "Aller à droite";
			option8[0] = "Aller tout droit";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Il fait terriblement froid ici, tu ferais mieux de trouver un abri pour la nuit.", SendMessageOptions.RequireReceiver);
		}
		if (Inventory.lang == 4) {
			option4[0] = "Gehen nach links";
			option5[0] = "Gehen nach rechts";
			option8[0] = "Gahan geradeaus";
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Die Kälte dringt durch, benötigen Sie eine Unterkunft schnell zu finden... Nur für eine Nacht.", SendMessageOptions.RequireReceiver);
		}
		option4[1] = "Scane5";
		option5[1] = "Scane2";
		option8[1] = "Scane7";
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", option4, SendMessageOptions.RequireReceiver);
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", option5, SendMessageOptions.RequireReceiver);
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut8", option8, SendMessageOptions.RequireReceiver);
	}
	IEnumerator moveArrow() {
		// t only counts cycles; it grows by 0.05 up to 1000, which is on the order of 20,000
		// cycles. Each cycle runs two inner loops of about 16 steps of 0.05 s. A cycle therefore
		// lasts about 1.6 s, and the whole animation runs for hours.
		for (float t = 0; t < 1000; t += 0.05F) {
			// In the out phase, each step moves every arrow by 0.01 units. arr1 moves down-left,
			// arr2 down, arr3 to arr5 up and arr6 down-right, about 0.16 units over the phase.
			for (float i = 0;i < 0.8F;i += 0.05F) {
				yield return new WaitForSeconds(0.05F);
				// Each arrow is looked up by name on every step, so all six must exist in the
				// scene for as long as the loop runs.
				GameObject.Find ("arr1").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr1").GetComponent<Transform>().localPosition.x - 0.01f, GameObject.Find ("arr1").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr1").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr2").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr2").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr2").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr2").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr3").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr3").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr3").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr3").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr4").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr4").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr4").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr4").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr5").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr5").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr5").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr5").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr6").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr6").GetComponent<Transform>().localPosition.x + 0.01f, GameObject.Find ("arr6").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr6").GetComponent<Transform>().localPosition.z);
			}
			// The back phase uses the same number of steps with every offset reversed, so each
			// arrow returns to where the cycle began, apart from float rounding.
			for (float i = 0;i < 0.8F;i += 0.05F) {
				yield return new WaitForSeconds(0.05F);
				GameObject.Find ("arr1").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr1").GetComponent<Transform>().localPosition.x + 0.01f, GameObject.Find ("arr1").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr1").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr2").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr2").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr2").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr2").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr3").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr3").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr3").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr3").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr4").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr4").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr4").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr4").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr5").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr5").GetComponent<Transform>().localPosition.x, GameObject.Find ("arr5").GetComponent<Transform>().localPosition.y - 0.01f, GameObject.Find ("arr5").GetComponent<Transform>().localPosition.z);
				GameObject.Find ("arr6").GetComponent<Transform>().localPosition = new Vector3(GameObject.Find ("arr6").GetComponent<Transform>().localPosition.x - 0.01f, GameObject.Find ("arr6").GetComponent<Transform>().localPosition.y + 0.01f, GameObject.Find ("arr6").GetComponent<Transform>().localPosition.z);
			}
		}
	}
	IEnumerator Heart() {
		// This is the same AudioSource that Start set playing.
		var audio = GetComponent<AudioSource> ();
		yield return new WaitForSeconds (5.5f);

		// From 5.5 s after start the volume fades from 1 to just above 0, one step each 0.05 s.
		for(float i = 1f;i >0f;i -=0.05f)
		{
			audio.volume = i;
			yield return new WaitForSeconds(0.05f);
		}
	}
	IEnumerator ShowTutorial() {
		if (Inventory.lang == 1) {
		GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы просыпаетесь посреди деревьев. Ваша голова в крови, но вы не можете обнаружить рану. Разум отвечает тишиной на вопрос «Что произошло?». Начинает смеркаться.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You wake up in the forest. Your head is covered in blood, but you can't find the wound. What happened? What's going on? Your mind responds with silence. It's getting darker.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu te réveilles au milieu d'arbres, Il y a du sang sur ta tête, mais tu n'arrives pas à trouver de blessure. Tu essayes de comprendre ce qui s'est passé mais seul le silence te répond.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie wachen in der Mitte der Bäume auf. Ihr Kopf ist im Blut, aber Sie können jedoch nicht die Wunde zu finden. Sinn antwortet mit Schweigen auf die Frage \"Was ist passiert?\" Es wurde dunkel.", SendMessageOptions.RequireReceiver);

		}
		// The wake-up text stays for 4.5 s before the scene darkens.
		yield return new WaitForSeconds (4.5f);
		// Alpha climbs from 0 by 0.05 every 0.05 s, and the last value set is just under 0.8, so
		// the dark sprite never becomes fully opaque. This finishes about 5.3 s after start,
		// shortly before Heart begins its fade at 5.5 s.
		for(float i = 0;i < 0.8F;i += 0.05f)
		{
			yield return new WaitForSeconds (0.05f);
			GameObject.Find ("dark").GetComponent<SpriteRenderer>().color = new Color(1F, 1F, 1F, i);
		}
		// Only arr1's renderer is turned on here, while moveArrow has been moving all six arrows
		// since Start.
		GameObject.Find ("arr1").GetComponent<SpriteRenderer>().enabled = true;
		showTextTutorial = 1;

		if (Inventory.lang == 1) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы видите свой рюкзак на земле и подбираете его.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 2) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You see your bag on the ground. You grab it.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 3) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu remarques ton sac sur le sol. Tu le ramasses.", SendMessageOptions.RequireReceiver);

		}
		if (Inventory.lang == 4) {
			GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie sehen ihren Rucksack auf dem Boden und holen Sie es ab.", SendMessageOptions.RequireReceiver);

		}
	}
}
