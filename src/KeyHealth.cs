/*
 * Opens the health door. A left click that hits this object's collider consumes the health key,
 * but only while the key is held and is the picked inventory slot. It then clears all four
 * inventory button flags, tells Inventory to refresh through buttonPick and plays the door sound.
 */
using UnityEngine;
using System.Collections;

public class KeyHealth : MonoBehaviour {

    BoxCollider HealthColid;
    AudioSource openDoorAud;
    GameObject openDoor;
    public static bool HealthOpened;

    void Start () {
        HealthColid = GetComponent<BoxCollider>();
        openDoor = GameObject.Find("OpenHealth");
        openDoorAud = openDoor.GetComponent<AudioSource>();
    }

    void Update () {
        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (HealthColid.Raycast(ray, out hit, 100.0F) && Inventory.keyHealthInv && Inventory.keyHealthNum == Inventory.InvetoryObjPick){
                Inventory.keyHealthInv = false;
                Inventory.keyHealthNum = 0;
                Inventory.InvetoryObjNum--;
                Inventory.buttonInv1 = false;
                Inventory.buttonInv2 = false;
                Inventory.buttonInv3 = false;
                Inventory.buttonInv4 = false;
                GameObject.Find ("Inventory").BroadcastMessage ("buttonPick", SendMessageOptions.DontRequireReceiver);
                openDoorAud.Play();
                StartCoroutine("Time");
            }
        }
    }
    /// <summary>
    /// Sets HealthOpened half a second after the sound starts, so readers of the flag see it only
    /// after that delay.
    /// </summary>
    IEnumerator Time () {
        yield return new WaitForSeconds (0.5F);
        HealthOpened = true;
    }
}
