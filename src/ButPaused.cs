using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// On MenuBut: the menu button, the bag button and the hint button of every game scene.
/// CreateLoad is true once a position has been saved, so the main menu can offer Continue.
/// </summary>
public class ButPaused : MonoBehaviour {
	public static bool CreateLoad;

	/// <summary>
	/// Back to the main menu.
	/// </summary>
	public void Menu () {
		SceneManager.LoadScene(0);
	}

	/// <summary>
	/// Opens and closes the bag. Opening it during the intro ends the intro and offers the fork.
	/// </summary>
	public void Bag () {
		Inventory.showInventory = !Inventory.showInventory;
		if (Inventory.showInventory && HeartSound.showTextTutorial == 1) {
			GameObject.Find ("arr1").GetComponent<SpriteRenderer>().enabled = false;
			Camera.main.GetComponent<HeartSound>().ShowFork();
		}
	}

	/// <summary>
	/// The hint is given only after the ad was watched to the end.
	/// </summary>
	public void Help () {
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(options);
	}

	void HandleShowResult (ShowResult result) {
		if (result == ShowResult.Finished) {
			GameObject.Find ("Inventory").SendMessage ("ShowHelp");
		} else {
			GameObject.Find ("Inventory").SendMessage ("NotShowHelp");
		}
	}

	public void offMenu () {
		hide(gameObject);
	}

	public void offBag () {
		hide(GameObject.Find ("BagBut"));
		Inventory.showInventory = false;
	}

	void hide (GameObject button) {
		button.GetComponent<Image>().enabled = false;
		button.GetComponent<Button>().enabled = false;
	}
}
