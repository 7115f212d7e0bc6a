/*
 * Runs the hall view from the camera object it sits on. Start restores the camera to the left or
 * right half from the static right flag, starts the house ambience once and widens the view on
 * narrow screens. It then sends the panel a localized description and button rows. Right and Left
 * are coroutines that slide the camera across the hall and then resend text and buttons for the
 * new side. Each button row is a two-slot object array, with the label in slot 0 and the scene
 * name in slot 1, broadcast to ContrlPanel as showBut3 or showBut4. The static fields outlive
 * scene loads, so they carry the current side, a visit counter and the flag that starts the figure
 * in ManHall.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButHall : MonoBehaviour {

    /// <summary>
    /// Tells which half of the hall the camera shows; it is static, so it survives reloading this
    /// scene, and Start uses it to put the camera back on the right at x 6.63.
    /// </summary>
    public static bool right = false;
    /// <summary>
    /// Set by Right; ManHall reads it to start the figure's run up the stairs and to place the
    /// figure when the scene loads.
    /// </summary>
    public static bool manHallGone;
    /// <summary>
    /// Counts entries to the right view; only the value 1 shows the figure text in Right, and the
    /// bullet pickup in LeftMapColid sets it to 90 so that text cannot appear again.
    /// </summary>
    public static int hallText;
    /// <summary>
    /// Static guard so the house ambience starts once per game, not on every return to the hall.
    /// </summary>
    public static bool ambiencOn;

    void Start () {
        if (!ambiencOn){
            AudioSource ambience = GameObject.Find ("HouseAmbient").GetComponent<AudioSource> ();
            ambience.Play ();
            ambiencOn = true;
        }
        if (right) {
            // The script sits on the camera object, so moving this Transform moves the view.
            Transform camera = GetComponent<Transform>();
            camera.transform.position = new Vector3 (6.63F, 0.0F, -10.0F);
        }
        // Screens narrower than 1.4 width per height, such as 4:3 at 1.33, get an orthographic
        // size of 6.5 and the menu and bag buttons get a y anchorMin of 0.885; 16:9 at 1.78 keeps
        // the scene's settings.
        if ((float)Screen.width / (float)Screen.height < 1.4f) {
            Camera cam = GetComponent<Camera>();
            cam.orthographicSize = 6.5F;
            RectTransform menu = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            menu.anchorMin = new Vector2 (0F, 0.885F);
            RectTransform bag = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bag.anchorMin = new Vector2 (0.9F, 0.885F);
        }
        object[] row1 = new object[2]; //текст кнопок
        object[] row2 = new object[2]; //сцена направления кнопок
        // Inventory.lang picks one of four languages; with any other value the labels stay null
        // and no description is sent.
        if (Inventory.lang == 1) {
            row1[0] = ("Посмотреть влево");
            if (right) {
                row2[0] ="Второй этаж";
            } else { row2[0] ="Посмотреть вправо"; }
            GameObject.Find("ContrlPanel").BroadcastMessage ("changeText", "Темнота выплевывает вас в просторный холл. Как вы и думали, дверь заколочена изнутри. Кто-то оставил шляпу на шляпной вешалке.", SendMessageOptions.DontRequireReceiver);
        } if (Inventory.lang == 2) {
            row1[0] = "Look left";
            if (right) {
                row2[0] ="Go Upstairs";
            } else { row2[0] ="Look right"; }
            GameObject.Find("ContrlPanel").BroadcastMessage ("changeText", "Darkness throws you to a vivid hall. As you thought - the door is barricaded from the inside. Someone left a hat on a rack.", SendMessageOptions.DontRequireReceiver);
        } if (Inventory.lang == 3) {
            row1[0] = "Regarder à gauche";
            if (right) {
                row2[0] ="Monter les escaliers";
            } else { row2[0] ="Regarder à droite"; }
            GameObject.Find("ContrlPanel").BroadcastMessage ("changeText", "L'obscurité te jette dans un hall. Comme tu le pensais - la porte est fermée de l'intérieur. Quelqu'un a laissé un chapeau sur une étagère.", SendMessageOptions.DontRequireReceiver);
        } if (Inventory.lang == 4) {
            row1[0] = "Blick nach links";
            if (right) {
                row2[0] ="Zweite Etage";
            } else { row2[0] ="Blick nach rechts"; }
            GameObject.Find("ContrlPanel").BroadcastMessage ("changeText", "Dunkelheit spuckt man in eine geräumige Halle aus. Wie Sie denken, ist die Tür von innen mit Brettern vernagelt. Jemand hat einen Hut auf einem Hutablage.", SendMessageOptions.DontRequireReceiver);
        }
        // Scane1 is the hall's own target: the panel starts Left and Right for it instead of
        // loading, so Scane1 is never loaded; only Go Upstairs loads its scene, as in Left().
        row1[1] = ("Scane1"); // сцены
        row2[1] = right ? "Scane13" : "Scane1";

        // Only the right view gets a left-hand button at load; on the left side the single
        // showBut4 button offers looking right.
        if (right) {GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", row1, SendMessageOptions.DontRequireReceiver);} // вывод кнопок
        GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", row2, SendMessageOptions.DontRequireReceiver);
    }

    IEnumerator Right() { //действие при нажатии кнопки вправо
        // Setting both flags before the slide lets ManHall start the figure while the camera moves
        // and lets Start pick the right view if this scene is loaded again.
        manHallGone = true;
        right = true;
        Transform camera = GetComponent<Transform> ();
        // Moves x from -6.6 to about 6.5 in 0.1 steps, about 131 steps; each tiny WaitForSeconds
        // resumes no sooner than the next frame, so the slide lasts about that many frames.
        for (float i = -6.6F; i < 6.5F; i += 0.1F) {
            camera.transform.position = new Vector3 (i, 0.0F, -10.0F);
            yield return new WaitForSeconds (0.0005F);
        }
        object[] row1 = new object[2];
        object[] row2 = new object[2];
        // Incremented before the check, so the first entry ever gives 1 and shows the figure;
        // later entries describe the stairs and the reception table instead.
        hallText++;
        if (hallText == 1) { //при первом переходе выводить инфу про человека
            if (Inventory.lang == 1) {
                row2[0] = "Второй этаж";
                row1[0] = "Посмотреть влево";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Краем глаза вы замечаете напряженную фигуру, которая стремительно поднимается по лестнице, ведущей, по всей видимости, на второй этаж. Вы не успеваете разглядеть деталей, но вам не по себе.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2) {
                row2[0] = "Go Upstairs";
                row1[0] = "Look left";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "In the corner of your eye you see a figure that rushes upstairs. You can't tell if it's a human being. You feel uncomfortable.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3) {
                row2[0] = "Monter les escaliers";
                row1[0] = "Regarder à gauche";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Du coin de l'oeil tu vois une chose se précipiter en haut des escaliers. Tu ne peux pas dire si c'est un être humain ou non. Tu te sens mal.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4) {
                row2[0] = "Zweite Etage";
                row1[0] = "Blick nach links";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie beachten die angespannte Figur, sie klettert schnell die Treppe, es scheint, auf der zweiten Etage. ie haben keine Zeit, um die Details zu sehen, aber Sie nicht besitzen.", SendMessageOptions.DontRequireReceiver);
            }
        } else {
            if (Inventory.lang == 1) {
                row2[0] = "Второй этаж";
                row1[0] = "Посмотреть влево";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Лестница на второй этаж. Стол для приема гостей, на удивление, чистый. На нем стоит телефон.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 2) {
                row2[0] = "Go Upstairs";
                row1[0] = "Look left";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Stairs leads to a second floor. Reception table with a phone on it. Table is oddly clean.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 3) {
                row2[0] = "Monter les escaliers";
                row1[0] = "Regarder à gauche";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Les escaliers mènent au deuxième étage. Un téléphone trône sur la table de réception. La table est bizarrement propre.", SendMessageOptions.DontRequireReceiver);
            }
            if (Inventory.lang == 4) {
                row2[0] = "Zweite Etage";
                row1[0] = "Blick nach links";
                GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Treppe zum zweiten Stock. Empfangsdame, überraschend sauber. Auf dem Tisch ist Fernsprecher.", SendMessageOptions.DontRequireReceiver);
            }
        }
        // After the slide both buttons are sent: look left keeps Scane1, and go upstairs loads
        // Scane13.
        row1[1] = "Scane1";
        GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut3", row1, SendMessageOptions.DontRequireReceiver);        
        row2[1] = "Scane13";
        GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", row2, SendMessageOptions.DontRequireReceiver);
    }

    IEnumerator Left() { // действие при нажатии влево
        // Cleared at once so a reload during or after the slide keeps the left view; manHallGone
        // stays set.
        right = false;
        object[] row2 = new object[2];
        GameObject.Find ("ContrlPanel").BroadcastMessage ("HideWell", SendMessageOptions.DontRequireReceiver); // прятать колодец если быстро нажать кнопки
        Transform camera = GetComponent<Transform> ();
        // Runs from 6.4999 down past -6.67 in 0.1 steps, mirroring the slide in Right, so the
        // camera ends near x -6.6.
        for (float i = 6.4999F; i > -6.67F; i -= 0.1F) {
            camera.transform.position = new Vector3 (i, 0.0F, -10.0F);
            yield return new WaitForSeconds (0.0005F);
        }
        if (Inventory.lang == 1) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы видите заколоченную изнутри дверь, и сразу же задаетесь вопросом — что же тут могло произойти?", SendMessageOptions.DontRequireReceiver);
            row2[0] = "Посмотреть вправо";
        } 
        if (Inventory.lang == 2) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You see a barricaded door. What's happened in here?", SendMessageOptions.DontRequireReceiver);
            row2[0] = "Look right";
        } 
        if (Inventory.lang == 3) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu aperçois une porte barricadée. Qu'est-ce qu'il s'est passé ici?", SendMessageOptions.DontRequireReceiver);
            row2[0] = "Regarder à droite";
        } 
        if (Inventory.lang == 4) {
            GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Sie sehen, mit Brettern vernagelten Tür und sofort fragen — was hier passieren könnte?", SendMessageOptions.DontRequireReceiver);
            row2[0] = "Blick nach rechts";
        }

        // On the left view only showBut4 is refreshed, now as "look right"; the panel starts Right
        // for it, so its Scane1 target is never loaded.
        row2[1] = "Scane1";
        GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", row2, SendMessageOptions.DontRequireReceiver);
    }
}
