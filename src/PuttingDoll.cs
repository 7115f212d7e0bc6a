/*
 * Shows the placed doll when Inventory.putingDoll is set. A click on its collider then sets the
 * static puttingDollText flag and broadcasts a description in the current language.
 */
using UnityEngine;

public class PuttingDoll: MonoBehaviour {
	
	public static bool puttingDollText = false;
	void Start () {
	
		// Start only ever enables the renderer. When putingDoll is false, the renderer is left as
		// the scene set it.
		if (Inventory.putingDoll == true) {
			GetComponent<Renderer>().enabled = true;
		}
	}
	

	void Update () {
		// Fetched every frame. The click test below uses this object's own collider, so clicks on
		// other objects are ignored.
		Collider colid = GetComponent<Collider> ();
		
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray ray; // луч
			ray = Camera.main.ScreenPointToRay (Input.mousePosition); // создается луч	
			
			if (colid.Raycast (ray, out hit, 100.0f) == true) { 

				// Clicks that hit the collider before the doll is placed do nothing.
				if (Inventory.putingDoll == true) {
					puttingDollText = true;
                    if(Inventory.lang == 1) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Такое ощущение, что зрачки куклы зашевелились, от этой картины вас бросает в дрожь, вы не хотите больше трогать ее.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 2) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel that dolls pupils has expanded, this is really creepy. You don’t want to touch it anymore.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 3) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que les poupées se sont multipliées, c'est vraiment terrifiant. Tu ne veux plus y toucher désormais.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 4) {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es scheint, dass die Augen des Puppe begann zu rühren — Sie schaudern. Sie wollen nicht mehr, sie zu berühren.", SendMessageOptions.DontRequireReceiver);
                    }

                }
			} 
		}
	}
}
