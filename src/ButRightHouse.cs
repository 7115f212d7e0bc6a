/*
 * Sets up the scene on the right side of the house. It applies the narrow-screen layout, sends the
 * description in the chosen language to ContrlPanel and shows a single back button. That button's
 * name string is Scane8, the same one used by crestcoliderman's click and ButMan's first button.
 */
using UnityEngine;

public class ButRightHouse : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The float division gives 1.333 on a 1024x768 screen, so that screen gets orthographic
		// size 6.5 and lowered Menu and Bag anchors. A missing MenuBut or BagBut makes Find return
		// null and the next call throw.
		if((float)Screen.width/(float)Screen.height<1.4f){
			Camera camera = GetComponent<Camera>();
		    camera.orthographicSize = 6.5f;
			RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			menu.anchorMin = new Vector2(0, 0.885f);
			RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
			bag.anchorMin = new Vector2(0.9f, 0.885f);
		}


		// One button only: label in element 0, name string in element 1, sent as showBut3.
		object[] go1 = new object[2];
		// Languages outside 1 to 4 send no text and leave the button label null.
		if(Inventory.lang == 1){
			go1[0] = "Вернуться";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Взгляд падает на вход в подвальное помещение, надежно защищенное массивным замком. Над ним окно ничем не отличающееся от других. Кто - то начертал на стене приветствие. Всю эту картину освещает газовая лампа. Кто мог ее зажечь?", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 2){
			go1[0] = "Go back";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You see the basement entrance that is secured with a massive lock. Someone wrote a greetings on a wall. Gas lamp is lit, i wonder who did that?", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 3){
			go1[0] = "Retourner en arrière";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu vois que l'entrée du sous-sol a été fermé avec un énorme cadenas. Quelqu'un a écrit des voeux sur un mur. La lampe a gaz est allumée, je me demande qui a fait ça?", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 4){
			go1[0] = "Zurückgehen";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Blick fällt auf den Eingang zum Keller, von einem massiven Schloss geschützt. Jemand schrieb an der Wand einen Gruß. Gaslampe leuchtet den Raum. Wer könnte es Licht?", SendMessageOptions.RequireReceiver);
		}
		
		go1[1] = "Scane8";
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", go1, SendMessageOptions.RequireReceiver);
	}
	
}
