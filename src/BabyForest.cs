/*
 * Sets up the scene when it starts: it may play the baby_crying audio, widens the camera and moves
 * two buttons on narrow screens, then sends narration and two navigation choices to the control
 * panel. Every decision reads static flags kept by other classes (soundCry, crestHit,
 * CrestHitColider, Inventory), so what is shown depends on what the player has already done.
 * Messages go out by BroadcastMessage on the object named ContrlPanel, whose receivers handle
 * changeText, showBut3 and showBut4. DontRequireReceiver keeps a missing receiver from raising an
 * error.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BabyForest : MonoBehaviour
{
    void Start()
    {
        // The cry plays only while neither flag is set. Setting vklSound right after keeps later
        // runs of Start from playing it again, since the flag is read through its type and
        // outlives this object.
        if(soundCry.vklSound == false && crestHit.soundCry2 == false)
        {
            AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
            audio.volume = 1;
            audio.Play();
            soundCry.vklSound = true;
        }
        // Ratios under 1.4 count as narrow. For example, 1024/768 ≈ 1.33 takes this branch, while
        // 1920/1080 ≈ 1.78 does not. The float casts keep the division from truncating to an
        // integer.
        if ((float)Screen.width / (float)Screen.height < 1.4f)
        {
            // The Camera is taken from this same object, so the script has to sit on the camera. A
            // larger orthographicSize shows more of the scene, and both buttons' lower anchors
            // move up to 88.5% of the parent's height.
            Camera cam = GetComponent<Camera>();
            cam.orthographicSize = 6.5f;
            RectTransform rekt = GameObject.Find("MenuBut").GetComponent<RectTransform>();
            rekt.anchorMin = new Vector2(0f, 0.885f);
            RectTransform bagRekt = GameObject.Find("BagBut").GetComponent<RectTransform>();
            bagRekt.anchorMin = new Vector2(0.9f, 0.885f);
        }
        // With crestInventory set and the doll not placed, the scene sends no narration and no
        // buttons at all.
        if(crestHit.crestInventory == true && Inventory.putingDoll == false)
        {
            return;
        }
        // Each array carries a button label in slot 0 and a scene name in slot 1. The label stays
        // null if lang is outside 1 to 4.
        object[] toDo1 = new object[2];
        object[] toDo2 = new object[2];
        if (Inventory.lang == 1)
        {
            toDo1[0] = "К развилке";
            toDo2[0] = "Зайти в сарай";
            // Up to three changeText messages can go out in one pass, in this order: doll placed,
            // first arrival (crestInventory and scane2text both unset), then cry stopped without
            // the doll.
            if(Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Кажется, девушка исчезла, но вы по-прежнему ощущаете ее присутствие.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "На пригорке вы видите дом, или лучше сказать — сарай. Он совсем не похож на жилое строение, но из него доносится детский плач.", SendMessageOptions.DontRequireReceiver);
            }
            if(crestHit.soundCry2 == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Плач ребенка больше не доносится из сарая. Но вы по-прежнему ощущаете холодный взгляд из окна.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 2)
        {
            toDo1[0] = "Back to glade";
            toDo2[0] = "Into the shed";
            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "It seems, the woman has disappeared, but you still feel her presence.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "On a hill you see a house, or, to be precise, a tiny shed. It doesn't look like someone lives here, but you can clearly hear a baby cry.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.soundCry2 == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Crying stopped, but still feel like someone's watching you from the window.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 3)
        {
            toDo1[0] = "Revenir dans la forêt";
            toDo2[0] = "Aller dans la remise";
            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Il semblerait que cette femme ait disparu, mais tu peux toujours sentir sa présence.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu aperçois une petite cabane en bois sur la colline, ça ne ressemble pas à un lieu habité, mais tu entends très clairement un bébé pleurer.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.soundCry2 == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Les pleurs se sont arrêtés, mais tu sens quelqu'un fixer du regard ton dos.", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Inventory.lang == 4)
        {
            toDo1[0] = "Zurück auf die Gabel";
            toDo2[0] = "Eingehen";
            if (Inventory.putingDoll == true)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Es scheint, das Mädchen verschwunden. Аber Sie fühlen sich immer noch ihre Anwesenheit.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.crestInventory == false && CrestHitColider.scane2text == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Auf dem Hügel sehen Sie das Haus, oder besser zu sagen, — die Scheune. Es sieht nicht aus wie ein Wohngebäude. Аus der Scheune hörten Sie das Weinen des Baby.", SendMessageOptions.DontRequireReceiver);
            }
            if (crestHit.soundCry2 == true && Inventory.putingDoll == false)
            {
                GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Das Weinen des Baby nicht mehr aus der Scheune gehört. Aber Sie fühlen sich immer noch den kalten Blick aus dem Fenster.", SendMessageOptions.DontRequireReceiver);
            }
        }
        // The scene names are the same for every language; only the labels differ.
        toDo1[1] = "Scane1";
        toDo2[1] = "Scane3";
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut3", toDo1, SendMessageOptions.DontRequireReceiver);
        GameObject.Find("ContrlPanel").BroadcastMessage("showBut4", toDo2, SendMessageOptions.DontRequireReceiver);
    }
}
