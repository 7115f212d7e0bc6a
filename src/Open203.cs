/*
 * Opens door 203 when the player clicks its collider while the key stored in keyHoreNum is the
 * selected inventory item. It records the opening in a static flag and removes the key from the
 * static Inventory state. Items in higher slots shift down by one, then the inventory buttons are
 * reset and refreshed.
 */
using UnityEngine;

public class Open203 : MonoBehaviour
{
    /// <summary>
    /// Static, so the opened state is kept across scene loads for other code to read.
    /// </summary>
    public static bool openDoor203;
    BoxCollider door203Col;
    AudioSource open203Aud;

	void Start ()
    {
        // Both components come from the object named Open203, not from this object.
        door203Col = GameObject.Find("Open203").GetComponent<BoxCollider>();
        open203Aud = GameObject.Find("Open203").GetComponent<AudioSource>();
	}
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;
            if (door203Col.Raycast(mousepos, out Hit, 100.0f))
            {
                // The key must be held and also be the currently picked item; slot numbers start
                // from the item count at pickup time.
                if (Inventory.keyHoreInv == true && Inventory.keyHoreNum == Inventory.InvetoryObjPick)
                {
                    openDoor203 = true;
                    Inventory.keyHoreInv = false;
                    Inventory.InvetoryObjNum -= 1;
                    // Slots above the removed key close the gap. For example, if the key is in
                    // slot 2 and the gun in slot 3, the count drops by one and the gun moves to
                    // slot 2.
                    if (Inventory.gunNum > Inventory.keyHoreNum)
                    {
                        Inventory.gunNum -= 1;
                    }
                    if (Inventory.bobinaNum > Inventory.keyHoreNum)
                    {
                        Inventory.bobinaNum -= 1;
                    }
                    if (Inventory.flashLightNum > Inventory.keyHoreNum)
                    {
                        Inventory.flashLightNum -= 1;
                    }
                    // A number of 0 marks the key as having no slot, and clearing all four
                    // selection flags drops the current pick.
                    Inventory.keyHoreNum = 0;
                    Inventory.buttonInv1 = false;
                    Inventory.buttonInv2 = false;
                    Inventory.buttonInv3 = false;
                    Inventory.buttonInv4 = false;
                    // Asks the Inventory object's handlers to redraw their buttons after the
                    // changes above.
                    GameObject.Find("Inventory").BroadcastMessage("buttonPick", SendMessageOptions.DontRequireReceiver);
                    open203Aud.Play();
                }
            }
        }
    }
}
