/*
 * Sets up the scene at the boarded-up house. After the same narrow-screen adjustment as the other
 * scene scripts, it sends the story text in the chosen language and three buttons to ContrlPanel.
 * Labels and text depend only on Inventory.lang, and the target names are fixed, so every visit
 * shows the same choices.
 */
using UnityEngine;

public class ButOutHouse : MonoBehaviour {

	public GUISkin Woods_gui;
	
	void Start () {
		// Below 1.4 (1024x768 gives 1.333) the camera zooms out to 6.5 and the Menu and Bag
		// buttons get lower anchors; wider screens keep the scene's values.
		if((float)Screen.width/(float)Screen.height<1.4f){
			Camera camera = GetComponent<Camera>();
		    camera.orthographicSize = 6.5f;
			RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			menu.anchorMin = new Vector2(0, 0.885f);
			RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
			bag.anchorMin = new Vector2(0.9f, 0.885f);
		}
	
	
		// Each array holds a label in element 0 and a name string in element 1. They go to
		// showBut3, showBut4 and showBut8, so the back choice uses a different panel slot from the
		// two directions.
		object[] go1 = new object[2];
		object[] go2 = new object[2];
		object[] go3 = new object[2];
		// If lang is outside 1 to 4, no story text is sent and all three buttons go out with null
		// labels.
		if(Inventory.lang == 1){
			go1[0] = "Обойти дом слева";
			go2[0] = "Обойти дом справа";
			go3[0] = "Вернуться";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Тропа заканчивается мрачным особняком, окна и двери которого плотно заколочены. Складывается ощущение, что дом изолирован от этого мира. Вам показалось, что в одном из окон вы заметили движение… С правой стороны дома вы различаете слабое свечение.", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 2){
			go1[0] = "Go to the left";
			go2[0] = "Go to the right";
			go3[0] = "Go back";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The pass leads to an old mansion, with doors shut and windows boarded up. You thought that you have noticed a movement in one of the windows. It seems like if someone wanted to isolate this house from the world...", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 3){
			go1[0] = "Aller à gauche";
			go2[0] = "Aller à droite";
			go3[0] = "Retourner en arrière";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Le chemin mène à un vieux manoir, dont les portes et les fenêtres sont condamnées. Tu crois avoir vu quelque chose bouger à l'une des fenêtres. On dirait que quelqu'un a voulu isoler cette maison du reste du monde...", SendMessageOptions.RequireReceiver);
		}
		if(Inventory.lang == 4){
			go1[0] = "Um das Haus links";
			go2[0] = "Um das Haus rechts";
			go3[0] = "Zurückgehen";
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Der Weg endet ein düsteres Herrenhaus. Fenster und Türen sind mit Brettern dicht vernagelt. Man bekommt das Gefühl, dass das Haus von der Welt isoliert ist. In eines Fenster haben Sie die Bewegung bemerkt. Auf der rechten Seite des Hauses finden Sie ein schwaches Leuchten erkennen.", SendMessageOptions.RequireReceiver);
		}
		
		// Left leads to Scane10, right to Scane9 and back to Scane7. These are set once after the
		// language branches because they don't vary with language.
		go1[1] = "Scane10";
		go2[1] = "Scane9";
		go3[1] = "Scane7";
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", go1, SendMessageOptions.RequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", go2, SendMessageOptions.RequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut8", go3, SendMessageOptions.RequireReceiver);
	}
}
