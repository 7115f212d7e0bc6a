/*
 * Sets up a view with two choice buttons when it starts. It may start the crying sound once and
 * adapts the camera and two corner buttons to narrower screens. It then picks one narration line
 * from static game state, in the language chosen by Inventory.lang, and broadcasts it with the two
 * button definitions to the ContrlPanel object. Static flags from crestHit, CrestHitColider and
 * Inventory decide which of four texts is shown. Only Start runs, so the choices reflect the state
 * at the moment the view loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButBaby : MonoBehaviour {
	void Start () {
		// The crying starts only while both flags are false. Setting vklSound afterwards keeps it
		// from being restarted on a later load, because static fields outlive scene changes.
		if (soundCry.vklSound == false && crestHit.soundCry2 == false){
			AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
			audio.volume = 1;
			audio.Play();
			soundCry.vklSound = true;
		}
		// Both sides are cast to float so the division is not integer division. For example,
		// 1024×768 gives 1.33, which is below 1.4, so the camera gets orthographic size 6.5 and
		// the MenuBut and BagBut anchors change; 1920×1080 gives 1.78 and leaves them as they are.
		// The camera is taken from this object, so the object must carry a Camera.
		float ratio = (float) Screen.width / (float) Screen.height;
		if ( ratio < 1.4f){
			Camera cm = GetComponent<Camera>();
			cm.orthographicSize = 6.5f;
			RectTransform p1 = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			p1.anchorMin = new Vector2(0f, 0.885f);
			RectTransform p2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
			p2.anchorMin = new Vector2(0.9f, 0.885f);
		}
		// Each array carries a button label in element 0 and a name in element 1 for the showBut3
		// and showBut4 receivers. With a lang value outside 1–4, element 0 stays null and no text
		// is broadcast.
		object[] ch1 = new object[2];
		object[] ch2 = new object[2];
		if(Inventory.lang == 1){
		ch1[0] = "Выйти из сарая";
		ch2[0] = "Заглянуть в коляску";
		// In each language block the four conditions split crestInventory true or false against
		// putingDoll or scane2text, so exactly one text is sent. Without the crest, scane2text,
		// which is set once the crest has been put back, selects the returning-steps text over the
		// first-visit description.
		if (crestHit.crestInventory == true && Inventory.putingDoll == true){
		// BroadcastMessage calls changeText on ContrlPanel and on every child component that
		// defines it; DontRequireReceiver avoids an error when none does.
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Кукла упала в коляску. Прямо как живой младенец.", SendMessageOptions.DontRequireReceiver);
		}
		if(crestHit.crestInventory == true && Inventory.putingDoll == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Бледная женщина куда-то пропала, наверно это ее шаги вы услышали взяв распятие.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == true)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Пока вы были у коляски, вам показалось, что кто-то вышел из комнаты. Положив крест на место, вы слышите приближающиеся шаги.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Первым делом вы замечаете бледную, худощавую женщину стоящую в углу. Похоже, она вас не заметила. Поодаль от нее стоит детская коляска, по всей видимости плач исходит оттуда.", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 2){
		ch1[0] = "Out of the shed";
		ch2[0] = "Look into the pram";
		if (crestHit.crestInventory == true && Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "The doll fell inside the pram. It looks like a real baby now.", SendMessageOptions.DontRequireReceiver);
		}
		if(crestHit.crestInventory == true && Inventory.putingDoll == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Pale woman dissapeared. You must have heard her footsteps.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == true)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "While you observed a pram you heard someone leaving the shed. Looks like she is back now.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You notice a pale thin woman standing in the corner, looks like she didn\'t notice you. Beside her you see a pram, a cry is comming from it.", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 3){
		ch1[0] = "Sortir de la remise";
		ch2[0] = "Examiner le landau";
		if (crestHit.crestInventory == true && Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu places la poupée dans un landau. Tu te sens beaucoup mieux désormais.", SendMessageOptions.DontRequireReceiver);
		}
		if(crestHit.crestInventory == true && Inventory.putingDoll == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "La femme au visage pâle a disparu, tu as dû entendre ses bruits de pas.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == true)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Pendant que tu observais le landau tu entends quelqu\'un sortir de la cabane. On dirait bien qu\'elle est de retour.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu remarques une femme mince au visage pâle se tenir dans le coin, on dirait bien qu\'elle ne t\'as pas remarqué. Derrière elle tu vois un landau, des pleurs viennent de ce landau.", SendMessageOptions.DontRequireReceiver);
		}
		if(Inventory.lang == 4){
		ch1[0] = "Ausgang";
		ch2[0] = "Nachgucken";
		if (crestHit.crestInventory == true && Inventory.putingDoll == true){
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Die Puppe fiel in den Kinderwagen als ein lebendiges Baby.", SendMessageOptions.DontRequireReceiver);
		}
		if(crestHit.crestInventory == true && Inventory.putingDoll == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Eine blasse Frau hatte irgendwo verschwunden. Vielleicht ist es ihre Schritte Sie nehmen das Kreuz gehört.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == true)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Während Sie in den Kinderwagen waren, es schien, dass jemand den Raum verließ. Sie setzen ein Kreuz auf dem Platz und hörte Schritte nähern.", SendMessageOptions.DontRequireReceiver);
		if(crestHit.crestInventory == false && CrestHitColider.scane2text == false)
		GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das erste, was Sie eine blasse, dünne Frau in der Ecke bemerken. Es sieht aus wie sie dich nicht sehen. Eine kurze Strecke entfernt ist Kinderwagen. Offenbar kommt weinend von dort.", SendMessageOptions.DontRequireReceiver);
		}
		ch1[1] = "Scane2";
		ch2[1] = "Scane4";
		// The buttons are sent after the text: showBut3 gets the leave-the-shed choice and
		// showBut4 the look-into-the-pram choice.
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", ch1, SendMessageOptions.DontRequireReceiver);
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", ch2, SendMessageOptions.DontRequireReceiver);
		
	}
}
