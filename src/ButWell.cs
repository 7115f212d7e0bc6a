/*
 * Sets up the well-glade scene on load. On screens narrower than 1.4:1 it enlarges the
 * orthographic camera view and lowers the anchors of the menu and bag buttons. It then broadcasts
 * a scene description and two button definitions to the ContrlPanel object, in the language chosen
 * by Inventory.lang. Each button array holds a label at index 0 and a scene name at index 1, and
 * the arrays are sent through showBut3 and showBut4.
 */
using UnityEngine;

public class ButWell : MonoBehaviour {
	
	void Start () {
		// The ratio is width over height: a 4:3 screen gives 1.33 and takes this branch, while a
		// 16:9 screen gives 1.78 and keeps the default camera size and anchors.
		if (((float)Screen.width / (float)Screen.height) < 1.4f) {
			Camera main = GetComponent<Camera>();
			main.orthographicSize = 6.5f;
			
			RectTransform MenuBut = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			MenuBut.anchorMin = new Vector2(0f,0.885f);
			
			RectTransform BagBut = GameObject.Find("BagBut").GetComponent<RectTransform>();
			BagBut.anchorMin = new Vector2(0.9f,0.885f);
			
		}

        // An Inventory.lang value outside 1 to 4 leaves index 0 of both arrays null, and no
        // description is broadcast.
        object[] BUT = new object[2];
        object[] BUT2 = new object[2];

        if (Inventory.lang == 1) {

            BUT[0] = "Заглянуть в колодец";
            BUT2[0] = "К развилке";

            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Перед вами заросшая лесная поляна, в центре которой вы различаете небольшой колодец. Интересно, кто им пользуется?", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 2) {

            BUT[0] = "Look into the well";
            BUT2[0] = "Back to glade";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Your gaze presents overgrown glade. You discern an old well in the middle of it. Who might use it?", SendMessageOptions.DontRequireReceiver);
        }
        if (Inventory.lang == 3) {

            BUT[0] = "Regarder dans le puits";
            BUT2[0] = "Revenir dans la forêt";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Ton regard rencontre une clairière. Tu discernes un vieux puits au milieu. Qui pourrait bien l'utiliser?", SendMessageOptions.DontRequireReceiver);
        }


        if (Inventory.lang == 4) {

            BUT[0] = "Nachgucken";
            BUT2[0] = "Zurück auf die Gabel";
            GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Bevor Sie ist überwuchert Waldlichtung. Sie sehen in der Mitte eine kleiner Brunnenanlage. Interessanterweise, wer nutzt es?", SendMessageOptions.DontRequireReceiver);

        }

        BUT[1] = "Scane6";
        BUT2[1] = "Scane1";

        // DontRequireReceiver lets the broadcast pass without error if no child of ContrlPanel
        // handles the message.
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", BUT, SendMessageOptions.DontRequireReceiver);
       
        GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", BUT2, SendMessageOptions.DontRequireReceiver);


    }

}
