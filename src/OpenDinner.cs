/*
 * Unlocks the dining-room door when its collider is clicked while the dining key, stored in
 * keyDinnerNum, is the selected inventory item. It sets a static opened flag and removes the key
 * from the inventory. Scalpel and svabr slots above the key shift down, the selection is cleared
 * and a redraw is broadcast before the door sound plays.
 */
using UnityEngine;

public class OpenDinner : MonoBehaviour {

    /// <summary>
    /// Static, so the open state outlives this scene instance for other scripts to check.
    /// </summary>
    public static bool openDoorDinner;
    private BoxCollider doorDinerCol;
    private GameObject openDoor;
    private AudioSource openDoorAud;
    void Start ()
    {
        // The door collider is on this object, while the sound comes from the separate OpenDoor
        // object.
        doorDinerCol = GetComponent<BoxCollider>();
        openDoor = GameObject.Find("OpenDoor");
        openDoorAud = openDoor.GetComponent<AudioSource>();
    }
	
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;
            if (doorDinerCol.Raycast(mousepos,out Hit,100.0f))
            {
                // The key must both be in the inventory and be the picked slot, so merely holding
                // it does not open the door.
                if (Inventory.keyDinnerInv == true && Inventory.keyDinnerNum == Inventory.InvetoryObjPick)
                {
                    openDoorDinner = true;
                    Inventory.InvetoryObjNum -= 1;
                    Inventory.keyDinnerInv = false;
                    // Example: if the key is in slot 1 and the scalpel in slot 2, the scalpel
                    // moves down to slot 1 to fill the gap.
                    if(Inventory.scalpelNum > Inventory.keyDinnerNum)
                    {
                        Inventory.scalpelNum -= 1;
                    }
                    if (Inventory.svabrNum > Inventory.keyDinnerNum)
                    {
                        Inventory.svabrNum -= 1;
                    }
                    // Zero means the key no longer occupies a slot; all four selection buttons are
                    // then cleared before the refresh broadcast.
                    Inventory.keyDinnerNum = 0;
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
