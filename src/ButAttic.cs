/*
 * Sets up the attic view when it loads. It stops the house ambient sound and fits the camera and
 * two corner buttons to narrow screens. It then sends ContrlPanel a localized description and a
 * two-element button message. Inventory.lang picks the language, Inventory.flashLightOn picks the
 * dark or lit text, and AtticStolbs.WormDead adds a portal line. HouseAmbient, MenuBut, BagBut and
 * ContrlPanel must be active, because each GameObject.Find result is used without a null check.
 */
using UnityEngine;


public class ButAttic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Runs first, so a missing HouseAmbient throws here and none of the later UI or text setup
		// happens.
		GameObject houseAmbient = GameObject.Find("HouseAmbient");
		AudioSource houseAmbientAudio = houseAmbient.GetComponent<AudioSource>();
		houseAmbientAudio.Stop();
		
		
		// The casts to float are needed, because integer division gives 1 for both 4:3 and 16:9.
		// With them, 1024/768 ≈ 1.33 takes this branch and 16:9 (≈ 1.78) keeps the scene values.
		if (((float)Screen.width / (float)Screen.height)<1.4f){
				Camera cam = GetComponent<Camera>();
				cam.orthographicSize = 6.5f;
				RectTransform MenuButPos;
				RectTransform BagButPos;
	
				GameObject menubut = GameObject.Find("MenuBut");
				MenuButPos = menubut.GetComponent<RectTransform>();
				// Only anchorMin changes, raising the lower-left anchor to 88.5% of the canvas
				// height; anchorMax keeps its scene value.
				MenuButPos.anchorMin = new Vector2 (0, 0.885f);
				
				GameObject bagbut = GameObject.Find("BagBut");
				BagButPos = bagbut.GetComponent<RectTransform>();
				BagButPos.anchorMin = new Vector2 (0.9f, 0.885f);
			
			}
		
		// Payload for showBut4: slot 0 holds the localized button label and slot 1 holds a fixed
		// string. If lang is outside 1 to 4, slot 0 stays null and no description is sent, but
		// showBut4 is still broadcast.
		object[] messageButAtic = new object[2];		
		
		
		// The language ifs test one value, so at most one block runs. Inside it the two flashlight
		// checks are exclusive, and the WormDead message is sent after them. For example, lang 2
		// with the flashlight on and WormDead true sends the pentagram text, then the portal text.
		if (Inventory.lang == 1){
			messageButAtic [0] = "Спуститься";
			
		if (Inventory.flashLightOn == false){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Вы поднимаетесь по лестнице в темный чердак. Из дыры с правой стороны просачивается свет, но его не достаточно для освещения. Видимо это дыра от трупа в столовой.");
		}
		
		
		if (Inventory.flashLightOn == true){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Помещение озаряется светом и перед вами предстает ужасающая картина – на полу лежит окровавленный труп маленькой девочки. На стенах начертаны сатанистские знаки. Вы замечаете странные готические колонны исписанные чем-то липким.");
		
		}
		
		
			if (AtticStolbs.WormDead == true){
			GameObject con = GameObject.Find("ContrlPanel");
			con.BroadcastMessage("changeText", "Вам больше не нужно использовать фонарик для освещения комнаты, с этим прекрасно справляется таинственный портал.");
			}	
		}
		
		if (Inventory.lang == 2){
			messageButAtic [0] = "Go downstairs";
			
		if (Inventory.flashLightOn== false){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "You climb up. First of all you see a hole that gives some light, but it's not enough. Headless man was lying here i guess.");
		}
		
		
		if (Inventory.flashLightOn == true){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Flashlight is on. You see a horrifying picture: A body of a little girl spread on a pentagram. Satanic signs is all over the place. You notice two gothic columns with a signs on it.");
		
		}
		
		
			if (AtticStolbs.WormDead == true){
			GameObject con = GameObject.Find("ContrlPanel");
			con.BroadcastMessage("changeText", "You don't need to use a flashlight anymore, mysterious portal doing its job now.");
			}	
		}
		
		if (Inventory.lang == 3){
			messageButAtic [0] = "Descendre les escaliers";
			
		if (Inventory.flashLightOn == false){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Tu montes. Tu vois d'abord un trou qui te donne un peu de lumière, mais ce n'est pas suffisant. L'homme sans tête mentait je suppose.");
		}
		

		if (Inventory.flashLightOn == true){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "La lampe torche est allumé. Tu vois une horrible photo : Le corps d'une petite fille étendu sur un pentagramme. Des symboles sataniques recouvrent un peu partout l'endroit. Tu remarques deux colonnes gothiques avec des symboles dessus.");
		
		}
		
		if (AtticStolbs.WormDead == true){
			GameObject con = GameObject.Find("ContrlPanel");
			con.BroadcastMessage("changeText", "Tu n'as plus besoin de lampe torche désormais, le portail mystérieux peut le faire maintenant.");
			}		
		}

		if (Inventory.lang == 4){
			messageButAtic [0] = "Absteigen";
			
		if (Inventory.flashLightOn == false){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Sie klettern die Treppe in den dunklen Dachboden. Aus dem Loch auf der rechten Seite der Lichtlecks, aber es ist nicht genug zu beleuchten. Es sieht aus, als wäre es ein Loch im Speisesaal von der Leiche ist.");
		}
		
		
		if (Inventory.flashLightOn == true){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Das Licht beleuchtet den Raum, und Sie sehen das schreckliche Bild — bloodied Leiche eines kleinen Mädchens auf dem Boden. Satan Zeichen auf die Wände gemalt. Seltsam gotische Säulen kritzelte etwas klebrig.");
		
		}
		
		
			if (AtticStolbs.WormDead == true){
			GameObject con = GameObject.Find("ContrlPanel");
			con.BroadcastMessage("changeText", "Sie müssen nicht mehr eine Taschenlampe verwenden, um den Raum zu beleuchten. Mysteriösen Portal unterstreicht gut.");
			}	
		}
		
		
		 // Set after the language blocks, so it is filled whatever the language.
		 messageButAtic [1] = "Scane13";
		 
		 
		 GameObject con2 = GameObject.Find("ContrlPanel");
		// Sent last, after any description text, as a single object[] argument.
		con2.BroadcastMessage("showBut4", messageButAtic);
		
		
	}
	

}
