/*
 * Sets up the scene with the man on the path. On start it adapts the camera and corner buttons to
 * narrow screens, plays the piano sound once per session, and sends story text and two button
 * definitions to ContrlPanel. The label and text it sends depend on Inventory.lang and on
 * crestcoliderman.mangone, the static flag that the crest click sets, so later visits show either
 * the blocked or the open path. Screamer only writes WhiteIn.whitein on a timer.
 */
using UnityEngine;
using System.Collections;

public class ButMan : MonoBehaviour {

	void Start () {
		Inventory.inv1 = true;
		// The float casts keep the ratio from integer division. 1024x768 gives 1.333, which is
		// below 1.4, so the camera zooms out to 6.5 and the Menu and Bag buttons get lower
		// anchors; 1920x1080 gives 1.778 and keeps the scene's own values. GameObject.Find returns
		// null when MenuBut or BagBut is missing, and the GetComponent call here then throws.
		if((float)Screen.width/(float)Screen.height<1.4f){
			Camera camera = GetComponent<Camera>();
		    camera.orthographicSize = 6.5f;
			RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			menu.anchorMin = new Vector2(0, 0.885f);
			RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
			bag.anchorMin = new Vector2(0.9f, 0.885f);
		}

		// The static flag survives scene reloads, so piano_drop plays only on the first load that
		// sees the flag false.
		if(!Inventory.pianotriger2){
			GameObject piano = GameObject.Find("piano_drop");
		    AudioSource sound = piano.GetComponent<AudioSource>();
		    sound.Play();
			Inventory.pianotriger2 = true;
		}


		
		// Each array describes one button: element 0 is the label and element 1 is the name string
		// sent with it.
		object[] go1 = new object[2];
		object[] go2 = new object[2];
		// Inventory.lang values 1 to 4 each pick one text set. For any other value no story text
		// is sent, and both buttons still go out with null labels.
		if(Inventory.lang == 1){
			// The two mangone tests are complementary, so exactly one label is chosen for the
			// first button.
			if(!crestcoliderman.mangone){
				go1[0] = "Окликнуть мужчину";
			}
			if(crestcoliderman.mangone){
				go1[0] = "Пройти дальше";
			}
			go2[0] = "К развилке";
			if(!crestcoliderman.mangone){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "На другом конце длинной тропы вы замечаете силуэт мужчины. Он покачивается, слышен неразборчивый шепот. Может быть это оптическая иллюзия, но отсюда, возникает такое ощущение, что у мужчины нет рук.", SendMessageOptions.RequireReceiver);
			}else{
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Мужчины больше нет, проход открыт.", SendMessageOptions.RequireReceiver);
			}
		}
		if(Inventory.lang == 2){
			if(!crestcoliderman.mangone){
				go1[0] = "Hail the man";
			}
			if(crestcoliderman.mangone){
				go1[0] = "Go Forth";
			}
			go2[0] = "Back to glade";
			if(!crestcoliderman.mangone){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "On the other side of the pass you see a dark man. He is shaking. Maybe it's just an optical illusion, but it looks like he has no hands.", SendMessageOptions.RequireReceiver);
			}else{
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Man’s  gone. Pass is free now.", SendMessageOptions.RequireReceiver);
			}
		}
		if(Inventory.lang == 3){
			if(!crestcoliderman.mangone){
				go1[0] = "Héler l'homme";
			}
			if(crestcoliderman.mangone){
				go1[0] = "Aller tout droit";
			}
			go2[0] = "Revenir dans la forêt";
			if(!crestcoliderman.mangone){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "De l'autre côté du chemin tu remarques un homme sombre. Il tremble. Peut-être que c'est juste une illusion d'optique mais on dirait qu'il n'a pas de mains.", SendMessageOptions.RequireReceiver);
			}else{
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "L'homme a disparu. La voie est libre maintenant.", SendMessageOptions.RequireReceiver);
			}
		}
		if(Inventory.lang == 4){
			if(!crestcoliderman.mangone){
				go1[0] = "Anruf Mann";
			}
			if(crestcoliderman.mangone){
				go1[0] = "Gahan geradeaus";
			}
			go2[0] = "Zurück auf die Gabel";
			if(!crestcoliderman.mangone){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Am anderen Ende des langen Weges bemerken Sie eine Silhouette eines Mannes. Er wankt, hörbar Flüstern. Vielleicht ist es eine optische Täuschung, aber es ist ein Gefühl, dass der Mann keine Hände hat.", SendMessageOptions.RequireReceiver);
			}else{
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Männer sind nicht mehr, der Durchgang ist offen.", SendMessageOptions.RequireReceiver);
			}
		}
		
		// While the man is present the panel starts Screamer for the first button; once he is
		// gone it leads to Scane8. Only its label and the story text change here.
		go1[1] = "Scane8";
		// The name strings are set after the language branches because they are the same in every
		// language and in both mangone states.
		go2[1] = "Scane1";
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", go1, SendMessageOptions.RequireReceiver);
   		GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", go2, SendMessageOptions.RequireReceiver);
	}


	
	/// <summary>
	/// The three writes happen at 0, 2 and 4.5 seconds after the coroutine starts (2 + 2.5). They
	/// assign the same value, so the later ones only matter if WhiteIn.whitein is cleared elsewhere
	/// in between.
	/// </summary>
	IEnumerator Screamer()
	{
		WhiteIn.whitein = true;
		yield return new WaitForSeconds(2f);
		WhiteIn.whitein = true;
		yield return new WaitForSeconds(2.5f);
		WhiteIn.whitein = true;
	}

}
