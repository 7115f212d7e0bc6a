/*
 * Plays this object's sound once per session, because the static Inventory.pianotriger flag blocks
 * repeats on later loads.
 */
using UnityEngine;

public class PianoTriger : MonoBehaviour {

	void Start () {
		if (Inventory.pianotriger == false) {
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play(); 
			Inventory.pianotriger = true;
		}	
		}
}
