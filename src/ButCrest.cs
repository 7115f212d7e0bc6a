/*
 * Sets up the close view of the pram when it starts. It applies the same narrow-screen camera and
 * button layout as ButBaby, then broadcasts to ContrlPanel a description chosen from
 * crestHit.textBaby and Inventory.putingDoll, in the language given by Inventory.lang. Finally it
 * offers a single return button through showBut3. The text reflects static state at load time
 * only.
 */
using UnityEngine;

public class ButCrest : MonoBehaviour {
	
	void Start () {
		// For an aspect ratio below 1.4, such as 1280×1024 at 1.25, the camera on this object is
		// set to orthographic size 6.5, and the MenuBut and BagBut minimum anchors are set to
		// 0.885 of the height.
		float ratio = (float) Screen.width / (float) Screen.height;
		if ( ratio < 1.4f){
			Camera cm = GetComponent<Camera>();
			cm.orthographicSize = 6.5f;
			RectTransform p1 = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			p1.anchorMin = new Vector2(0f, 0.885f);
			RectTransform p2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
			p2.anchorMin = new Vector2(0.9f, 0.885f);
		}
		object[] chbut = new object[2];
		if(Inventory.lang == 1){
			chbut[0] = "Отойти от коляски";
			// The three checks in each block are not exclusive. textBaby alone sends the
			// crucifix-taken text, neither flag sends the first-look text, and putingDoll alone
			// sends the doll text. With both flags set, the taken text is sent first and the doll
			// text after it.
			if(crestHit.textBaby == true){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из коляски вы забрали ржавое распятие — жуткий плач прекратился.", SendMessageOptions.DontRequireReceiver);
			}
		if(Inventory.putingDoll == false && crestHit.textBaby == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Плач исходит прямо из коляски. В коляске вы видите ржавое распятие. Прислушавшись, вы так и не нашли источник звука.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Такое ощущение, что зрачки куклы зашевелились, от этой картины вас бросает в дрожь, вы не хотите больше трогать ее.", SendMessageOptions.DontRequireReceiver);
		}
		}
		if(Inventory.lang == 2){
			chbut[0] = "Leave the pram";
			if(crestHit.textBaby == true)
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You took a rusted crucifix from a pram, the crying stopped.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == false && crestHit.textBaby == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Crying is coming from the pram, you see a rusted crucifix, you can’t locate a source of the sound.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You feel that dolls pupils has expanded, this is really creepy. You don’t want to touch it anymore.", SendMessageOptions.DontRequireReceiver);
		}
		}
		if(Inventory.lang == 3){
			chbut[0] = "Quitter le landau";
			if(crestHit.textBaby == true)
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu enlèves un crucifix rouillé du landau, les pleurs se sont arrêtés.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == false && crestHit.textBaby == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les pleurs viennent du landau, tu vois un crucifix rouillé, tu n\'arrives pas à localiser la source du bruit.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu sens que les poupées se sont multipliées, c\'est vraiment terrifiant. Tu ne veux plus y toucher désormais", SendMessageOptions.DontRequireReceiver);
		}
		}
		if(Inventory.lang == 4){
			chbut[0] = "Abrücken";
			if(crestHit.textBaby == true){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nahm aus dem Wagen rostigen Kruzifix — Ein unheimliches Heulen aufgehört.", SendMessageOptions.DontRequireReceiver);
			}
		if(Inventory.putingDoll == false && crestHit.textBaby == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Schreien kommt gerade aus dem Kinderwagen. Sie sehen in den Kinderwagen rostigen Kruzifix. Nach dem Hören haben Sie noch nicht die Quelle des Geräusches gefunden.", SendMessageOptions.DontRequireReceiver);
		if(Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es scheint, dass die Augen des Puppe begann zu rühren — Sie schaudern. Sie wollen nicht mehr, sie zu berühren.", SendMessageOptions.DontRequireReceiver);
		}
		}
		// Element 0 holds the localized label and element 1 the name "Scane3" passed to showBut3.
		// A lang outside 1–4 leaves the label null and sends no description.
		chbut[1] = "Scane3";
		
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", chbut, SendMessageOptions.DontRequireReceiver);
	}
}
