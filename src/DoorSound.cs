/*
 * Reacts to clicks on the boarded door. Each left click whose ray hits this object's box collider
 * plays its AudioSource and sends the locked-door text for the current Inventory.lang to
 * ContrlPanel. Nothing is stored, so the same response repeats on every click.
 */
using UnityEngine;

public class DoorSound : MonoBehaviour {

	BoxCollider doorcolid;
	void Start () {
		doorcolid = GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// The collider is never disabled here, so each hit replays the sound and resends
				// the text.
				if (doorcolid.Raycast(ray, out hit, 100))
				{
					AudioSource sound = GetComponent<AudioSource>();
			    	sound.Play();
					// For values outside 1 to 4 the sound still plays but no text is sent.
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы пытаетесь открыть дверь, но она надежно заколочена досками в несколько слоев. К чему такие предосторожности..." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You're trying to open the door, but it's tightly boarded up. There's no way you could enter here." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu essayes d'ouvir la porte, mais elle est fermement condamnée par des planches. Il est impossible que tu puisses rentrer par ici." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie versuchen, die Tür zu öffnen, aber die Tür ist sicher mit Brettern vernagelt. Warum solche Vorsichtsmaßnahmen." , SendMessageOptions.RequireReceiver);
					}
				}
			}
	}
}
