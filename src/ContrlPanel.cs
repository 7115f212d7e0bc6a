using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// The narration text and the nine panel buttons of every scene. The scene scripts send
/// changeText and showBut1..showBut9 with {label, scene}; a pressed button saves that scene as the
/// position and loads it, unless its action stays in the scene.
/// </summary>
public class ContrlPanel : MonoBehaviour {

	Text panelText;
	GameObject[] buttons = new GameObject[10];
	string[] scenes = new string[10];

	// Awake, so the buttons are hidden before any scene script's Start shows them.
	void Awake () {
		panelText = GameObject.Find ("ContrlPanel/PanelText").GetComponent<Text>();
		for (int i = 1; i <= 9; i++) {
			int number = i;
			buttons[i] = GameObject.Find ("ContrlPanel/But" + i);
			buttons[i].GetComponent<Button>().onClick.AddListener(() => { Press(number); });
			buttons[i].SetActive(false);
		}
	}

	public void changeText (string text) {
		panelText.text = text;
	}

	void showBut (int number, object[] option) {
		buttons[number].SetActive(true);
		GameObject.Find ("ContrlPanel/But" + number + "/Text").GetComponent<Text>().text = (string)option[0];
		scenes[number] = (string)option[1];
	}

	public void showBut1 (object[] option) { showBut(1, option); }
	public void showBut2 (object[] option) { showBut(2, option); }
	public void showBut3 (object[] option) { showBut(3, option); }
	public void showBut4 (object[] option) { showBut(4, option); }
	public void showBut5 (object[] option) { showBut(5, option); }
	public void showBut6 (object[] option) { showBut(6, option); }
	public void showBut7 (object[] option) { showBut(7, option); }
	public void showBut8 (object[] option) { showBut(8, option); }
	public void showBut9 (object[] option) { showBut(9, option); }

	public void HideControls () {
		panelText.enabled = false;
		for (int i = 1; i <= 9; i++) { buttons[i].SetActive(false); }
	}

	public void ShowControls () {
		panelText.enabled = true;
	}

	public void Showbut4 () { buttons[4].SetActive(true); }
	public void Showbut34 () { buttons[3].SetActive(true); buttons[4].SetActive(true); }
	public void Hidebut4 () { buttons[4].SetActive(false); }
	public void HideWell () { buttons[3].SetActive(false); }

	/// <summary>
	/// Buttons whose action stays in the scene start the camera script's coroutine instead of
	/// loading their scene. In the hall, look right carries the hall's own target (Scane1), which
	/// stays until its pan ends, so a second press during the pan does not load a scene.
	/// </summary>
	void Press (int number) {
		Camera cam = Camera.main;
		if (cam.GetComponent<ButHall>() != null && (number == 3 || number == 4 && scenes[4] == "Scane1")) {
			cam.GetComponent<ButHall>().StartCoroutine(number == 3 ? "Left" : "Right");
		} else if (cam.GetComponent<ButBasement>() != null && number == 3) {
			cam.GetComponent<ButBasement>().StartCoroutine("Exit");
		} else if (cam.GetComponent<ButMan>() != null && number == 3 && !crestcoliderman.mangone) {
			cam.GetComponent<ButMan>().StartCoroutine("Screamer");
		} else if (cam.GetComponent<HandShow>() != null && number == 3) {
			Inventory.wellscreamer++;
		} else {
			StartCoroutine(Level(scenes[number], 0.5f));
		}
	}

	/// <summary>
	/// Loads the scene after a longer pause, saved as the position like a button press.
	/// </summary>
	public void LevelButLong (string scene) {
		StartCoroutine(Level(scene, 3f));
	}

	public void loadPosition () {
		SceneManager.LoadScene(PlayerPrefs.GetString("position"));
	}

	IEnumerator Level (string scene, float pause) {
		PlayerPrefs.SetString("position", scene);
		PlayerPrefs.SetString("CreateLoad", "true");
		// Inventory reads the language back from "lang" when a save exists.
		PlayerPrefs.SetInt("lang", Inventory.lang);
		ButPaused.CreateLoad = true;
		GameObject.Find ("Fon").BroadcastMessage ("Black", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(pause);
		SceneManager.LoadScene(scene);
	}
}
