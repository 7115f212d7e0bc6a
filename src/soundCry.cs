/*
 * Keeps the crying-sound object alive across scene loads. The static vklSound flag, shared with
 * crestHit and GirlInv, records whether the crying is on.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class soundCry: MonoBehaviour {
	public static bool vklSound;
	public GameObject cry;


	void Start () {
		DontDestroyOnLoad(this);
	}
}
