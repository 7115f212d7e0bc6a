using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The diary scene: an icon for each page found (named as Inventory's hide methods expect), which
/// opens that page, and the way back to the scene the diary was opened from.
/// </summary>
public class ButDiary : MonoBehaviour {
	public static bool diary1;
	public static bool diary2;
	public static bool diary3;
	public static bool openDiary;

	void Start () {
		showIcon("list", diary1);
		showIcon("vedro", diary2);
		showIcon("Janitor", diary3);
	}

	void showIcon (string name, bool found) {
		GameObject icon = GameObject.Find(name);
		icon.GetComponent<Image>().enabled = found;
		icon.GetComponent<Button>().enabled = found;
	}

	public void Page1 () { GameObject.Find("Inventory").BroadcastMessage("showDiary1", SendMessageOptions.DontRequireReceiver); }
	public void Page2 () { GameObject.Find("Inventory").BroadcastMessage("showDiary2", SendMessageOptions.DontRequireReceiver); }
	public void Page3 () { GameObject.Find("Inventory").BroadcastMessage("showDiary3", SendMessageOptions.DontRequireReceiver); }

	public void Back () {
		openDiary = false;
		Diary.diaryOpen = false;
		SceneManager.LoadScene(Inventory.levelnumber);
	}
}
