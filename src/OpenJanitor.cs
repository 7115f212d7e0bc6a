/*
 * Opens the janitor door when the OpenDoor collider is clicked while the janitor key is the
 * selected inventory item. It sets a static opened flag and drops the key from the inventory. The
 * bobina and flashlight slots above it shift down, the selection is cleared, a redraw is broadcast
 * and the door sound plays.
 */
using UnityEngine;

public class OpenJanitor : MonoBehaviour
{

    /// <summary>
    /// Static, so the janitor door stays open across scene loads for any reader of this flag.
    /// </summary>
    public static bool openDoorJanitor;
    BoxCollider doorJanitCol;
    AudioSource openDoorAud;
	void Start ()
    {
        // The collider and sound belong to the object named OpenDoor, not to the object this
        // script is on.
        doorJanitCol = GameObject.Find("OpenDoor").GetComponent<BoxCollider>();
        openDoorAud = GameObject.Find("OpenDoor").GetComponent<AudioSource>();
	}
	
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;
            if (doorJanitCol.Raycast(mousepos, out Hit, 100.0f))
            {
                // Having the key is not enough on its own; its slot must equal InvetoryObjPick,
                // the currently chosen item.
                if (Inventory.keyJanitorInv == true && Inventory.keyJanitorNum == Inventory.InvetoryObjPick)
                {
                    openDoorJanitor = true;
                    Inventory.keyJanitorInv = false;
                    Inventory.InvetoryObjNum -= 1;
                    // Example: if the key is in slot 1 and the flashlight in slot 3, the
                    // flashlight moves to slot 2 after the count drops.
                    if (Inventory.bobinaNum > Inventory.keyJanitorNum)
                    {
                        Inventory.bobinaNum -= 1;
                    }
                    if (Inventory.flashLightNum > Inventory.keyJanitorNum)
                    {
                        Inventory.flashLightNum -= 1;
                    }
                    // Zero clears the key's slot, and resetting the four button flags drops the
                    // current selection before the Inventory redraw.
                    Inventory.keyJanitorNum = 0;
                    Inventory.buttonInv1 = false;
                    Inventory.buttonInv2 = false;
                    Inventory.buttonInv3 = false;
                    Inventory.buttonInv4 = false;
                    GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
                    openDoorAud.Play();
                }
            }
        }
    }
}
