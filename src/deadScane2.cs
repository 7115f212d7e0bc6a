using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Ends a death sequence: once dead is set, the screen goes black and the main menu loads.
/// </summary>
public class deadScane2 : MonoBehaviour {
	public static bool dead;
	bool ending;

	void Update () {
		if (dead && !ending) {
			ending = true;
			StartCoroutine("Death");
		}
	}

	IEnumerator Death () {
		yield return new WaitForSeconds(3f);
		GameObject.Find ("Fon").BroadcastMessage ("Black", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.5f);
		dead = false;
		SceneManager.LoadScene(0);
	}
}
