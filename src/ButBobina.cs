/*
 * Sets up a room view when it loads: stops the house ambient sound, adjusts the camera and two
 * buttons for narrower screens, and shows a description chosen by language and story state. The
 * first visit with `Inventory.bobinaKol` at 1 plays the doll sound and sets `ShowDoll.dollaud`,
 * which other scripts share. Later loads show the normal or empty-room text depending on
 * `cartinaPush.cartdown`. Finally it sends the back-button label and target scene to the control
 * panel through `showBut4`. Everything happens once in `Start`; `Update` is empty.
 */
using UnityEngine;

public class ButBobina : MonoBehaviour {

	void Update () {
	
	}
	void Start(){
		AudioSource audio = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
		audio.Stop();

		// Both sizes are cast to float because integer division would give 1 for both 4:3 and
		// 16:9. With floats, 1024/768 = 1.33 takes this branch and 1920/1080 = 1.78 does not.
		if((float)Screen.width / (float)Screen.height < 1.4f){
			Camera cam = GetComponent<Camera> ();
			// The orthographic size is half the visible world height, so 6.5 shows more vertical
			// space on the squarer screen.
			cam.orthographicSize = 6.5f;
			RectTransform button = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			// Only `anchorMin` is changed, so the lower edges of the menu and bag buttons move to
			// 88.5% of the screen height while their upper anchors stay where they were.
			button.anchorMin = new Vector2 (0.0f, 0.885f);
			
			RectTransform button2 = GameObject.Find("BagBut").GetComponent<RectTransform>();
			button2.anchorMin = new Vector2 (0.9f, 0.885f);
		}
		// back[0] is the localized back-button label and back[1] is the target scene name. Both are
		// sent together as one argument to showBut4.
		object[] back = new object[2];	
		
		// Each language block sets the label and picks one description. If `Inventory.lang` is
		// outside 1–4, `back[0]` stays null and no description is sent.
		if(Inventory.lang == 1){
			back[0] = "Вернуться";
			// Setting `ShowDoll.dollaud` right after playing the sound makes the doll scene run
			// only once, because this check reads the same flag.
			if(!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				AudioSource audio2 = GameObject.Find("doll").GetComponent<AudioSource>();
				audio2.Play ();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Зайдя в комнату, вы обнаруживаете ту самую куклу. Стало очень холодно. Даже запах в комнате резко ухудшился. Кажется, что кукла сверлит вас пронзительным взглядом.", SendMessageOptions.DontRequireReceiver);
			}else if(!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Вы попадаете в небольшую комнату. Здесь холодно, но запах приятный. Пока, наверное самое приятное для вас место в доме. На стенах висят картины, посреди комнаты стоит кровать, чуть левее магнитофон.", SendMessageOptions.DontRequireReceiver);
			}else if(cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Комната пуста. За окном размеренно идет дождь. Кровать манит вас. Но вы боитесь уснуть и не проснуться.", SendMessageOptions.DontRequireReceiver);
			}
		}
		if(Inventory.lang ==2){
			back[0] = "Go back";
			if(!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				AudioSource audio2 = GameObject.Find("doll").GetComponent<AudioSource>();
				audio2.Play ();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","You see a damned doll on a bed. It's staring right at you. This is wicked, who brought it here? The air suddenly feels colder.", SendMessageOptions.DontRequireReceiver);
			}else if(!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","A small room it's cold here but smells good. Pictures on the walls. You see a recorder beside the bed. This room is quiet and calming.", SendMessageOptions.DontRequireReceiver);
			}else if(cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Room is empty. A silent rain behind the window. You think about a sleep, but you affraid that it would be your last sleep.", SendMessageOptions.DontRequireReceiver);
			}
		}
		if(Inventory.lang ==3){
			back[0] = "Retourner en arrière";
			if(!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				AudioSource audio2 = GameObject.Find("doll").GetComponent<AudioSource>();
				audio2.Play ();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Tu vois une effrayante poupée sur le lit. Elle te regardes fixement. C'est mauvais, qui l'a apporté ici ? L'air se refroidit subitement.", SendMessageOptions.DontRequireReceiver);
			}else if(!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Une petite pièce, il fait froid ici mais ça sent bon. Des peintures sont sur le mur. Tu vois un magnétoscope derrière derrière le lit. La pièce est calme et silencieuse.", SendMessageOptions.DontRequireReceiver);
			}else if(cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","La pièce est vide. Une pluie silencieuse tombe derrière la fenêtre. Tu penses à dormir, mais tu as trop peur de ne jamais te réveiller.", SendMessageOptions.DontRequireReceiver);
			}

		}
		if(Inventory.lang ==4){
			back[0] = "Zurückgehen";
			if(!ShowDoll.dollaud && Inventory.bobinaKol == 1){
				AudioSource audio2 = GameObject.Find("doll").GetComponent<AudioSource>();
				audio2.Play ();
				ShowDoll.dollaud = true;
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Betreten des Raumes, werden Sie die gleiche Puppe finden. Es war sehr kalt. Auch Geruch in einem Raum verschlechtert. Es scheint, dass die Puppe seinen Blick in Sie bohren.", SendMessageOptions.DontRequireReceiver);
			}else if(!cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Sie befinden sich in einem kleinen Raum. Es ist kalt, aber angenehmen Geruch. Die wohl angenehmer Ort im Haus. An den Wänden hängen Bilder, Mitte des Raumes ist das Bett, leicht nach links - ein Tonbandgerät.", SendMessageOptions.DontRequireReceiver);
			}else if(cartinaPush.cartdown){
				GameObject.Find("ContrlPanel").BroadcastMessage("changeText","Das Zimmer ist leer. Draußen stetig der regen. Bed winkt Ihnen. Aber Sie haben Angst, schlafen zu gehen und nicht mehr aufwachen.", SendMessageOptions.DontRequireReceiver);
			}
		}
		// The scene name is filled in after the language blocks, so it is the same whatever the
		// language.
		back[1] = "Scane13";
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", back, SendMessageOptions.DontRequireReceiver);
	}
	
}
