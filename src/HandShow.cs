/*
 * Sets up the view into the well in one of three states chosen from two static flags. On the first
 * visit before the key is taken, it waits and then animates the key-holding hand rising from the
 * water, offering the reach and leave buttons only afterwards. Once handshow is set, later visits
 * place the hand directly and show the same buttons with a calmer description. After
 * Inventory.keyinv is set, only the leave button and a text about the empty well are shown. Like
 * the glade scene, it first adapts the camera and top buttons for screens narrower than 1.4:1.
 */
using UnityEngine;
using System.Collections;

public class HandShow : MonoBehaviour {

	public static bool handshow;
	
	void Start () {

		if(((float)Screen.width / (float)Screen.height) < 1.4f)
		{
			Camera main = GetComponent<Camera>();
			main.orthographicSize = 6.5f;
			
			RectTransform MenuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			MenuBut.anchorMin = new Vector2(0f,0.885f);
			
			RectTransform BagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
			BagBut.anchorMin = new Vector2(0.9f,0.885f);
			
		}

		// handshow is static, so it persists between loads of this scene. Fade sets it only once
		// the hand has surfaced.
		if (handshow == false && Inventory.keyinv == false) {
			StartCoroutine ("Fade");
		} else if (handshow == true && Inventory.keyinv == false){
			object[] BUT = new object[2];
			object[] BUT2 = new object[2];

            if (Inventory.lang == 1) {
                BUT[0] = "Потянуться к ключу";
                BUT2[0] = "Отойти от колодца";
            }
            if (Inventory.lang == 2) {
                BUT[0] = "Reach the key";
                BUT2[0] = "Move away";
            }
            if (Inventory.lang == 3) {
                BUT[0] = "Attraper la clé";
                BUT2[0] = "S'en aller";
            }
            if (Inventory.lang == 4) {
                BUT[0] = "Ziehen zum Schlüssel";
                BUT2[0] = "Wegtreten";
            }

			// Index 1 of each array is the name the panel receives alongside the label at index 0.
			BUT[1] = "Scane2";
			BUT2[1] = "Scane5";
			GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", BUT, SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", BUT2, SendMessageOptions.DontRequireReceiver);

            if (Inventory.lang == 1) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Из колодца веет сыростью. Вода плотная и темная, пить ее было бы сомнительной идеей.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "A damp scent is coming from the well. Water is dark and stout. It would not be wise to drink it.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Une odeur de moisi s'échappe du puits. L'eau est sombre. Il serait sage de ne pas la boire.", SendMessageOptions.DontRequireReceiver);
            }


            if (Inventory.lang == 4) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Von der Brunnenanlage bläst Feuchtigkeit. Dies ist eine zweifelhafte Idee, dass Wasser zu trinken.", SendMessageOptions.DontRequireReceiver);
            }
			// The same place as the end of Fade.
			GameObject HandKey = GameObject.FindWithTag ("HandKey");
			HandKey.transform.position = new Vector3 (-0.49f, -0.65f, -9.2f);
		} else if (Inventory.keyinv == true) {
			object[] BUT2 = new object[2];
			
            if (Inventory.lang == 1) {
                BUT2[0] = "Отойти от колодца";
            }
            if (Inventory.lang == 2) {
                BUT2[0] = "Move away";
            }
            if (Inventory.lang == 3) {
                BUT2[0] = "S'en aller";
            }

            if (Inventory.lang == 4) {
                BUT2[0] = "Wegtreten";
            }


            BUT2[1] = "Scane5";

			GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", BUT2, SendMessageOptions.DontRequireReceiver);
            
            if (Inventory.lang == 1) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Больше в колодце ничего нет, только ровная, темная гладь, гипнотизирующая ваш разум.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "There is nothing else in this well, but a mild dark water.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il n'y rien d'autre dans le puits, à part une sombre et lègère eau.", SendMessageOptions.DontRequireReceiver);
            }

            if (Inventory.lang == 4) {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Mehr in den Brunnen ist nichts da, nur die glatte, dunkle Oberfläche, die der Geist gipnotizirunet ist.", SendMessageOptions.DontRequireReceiver);
            }
		}

		
	}
	
	
	
	IEnumerator Fade () {

	
		// No showBut3 or showBut4 message reaches the panel until this delay and the rise have
		// finished.
		yield return new WaitForSeconds (3);
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		GameObject HandKey = GameObject.FindWithTag ("HandKey");
		
	
		float position = -2.57f;
		float position2 = -10.2f;
		// t advances by 0.025 from -10.2 to -7.8, about 96 steps. Over them y climbs from -2.57 by
		// 0.02 to about -0.67, and z from -10.2 by 0.01 to about -9.25, with each step lasting
		// roughly one frame.
		for (float t = -10.2f; t < -7.8f; t += 0.025f) {
			HandKey.transform.position = new Vector3 (-0.49f, position, position2);
			position += 0.02f;
			position2 += 0.01f;
			yield return new WaitForSeconds (0.0005f);
			
		}
	
		// Snaps the hand to its exact resting pose, so accumulated float drift from the loop does
		// not affect where it stops.
		HandKey.transform.position = new Vector3 (-0.49f, -0.65f, -9.2f);
		// Set only after the hand is in place, so leaving the scene mid-animation makes the rise
		// play again on the next visit.
		handshow = true;

		object[] BUT = new object[2];
		object[] BUT2 = new object[2];
		
        if (Inventory.lang == 1) {
            BUT[0] = "Потянуться к ключу";
            BUT2[0] = "Отойти от колодца";
        }
        if (Inventory.lang == 2) {
            BUT[0] = "Reach the key";
            BUT2[0] = "Move away";
        }
        if (Inventory.lang == 3) {
            BUT[0] = "Attraper la clé";
            BUT2[0] = "S'en aller";
        }
        if (Inventory.lang == 4) {
            BUT[0] = "Ziehen zum Schlüssel";
            BUT2[0] = "Wegtreten";
        }

		BUT[1] = "Scane2";
		BUT2[1] = "Scane5";
		GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", BUT, SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", BUT2, SendMessageOptions.DontRequireReceiver);

        if (Inventory.lang == 1) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Черт, что это!? Из воды вынырнула человеческая рука, белая и сморщенная. На одном из пальцев висит небольшой ключ. Вы не дотягиваетесь и не можете его достать.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "What a hell!? A pale arm surfaced from the water. You can see a key on a palm, but you can't reach it with bare hands.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Qu'est-ce que!? Un bras pâle surgit de l'eau. Tu peux voir une clé sur sa paume mais tu ne peux pas l'atteindre à mains nues.", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 4) {
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Verdammt, was ist das!? Zerknittert weißen Mannes Hand aus dem Wasser heraus. Auf einer der Finger eines kleinen Schlüssel hängen. Sie erreichen nicht und kann es nicht bekommen.", SendMessageOptions.DontRequireReceiver);
        }


	}




}
