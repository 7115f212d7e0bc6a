/*
 * Handles taps on a locked door. With the key held and inventory slot 2 selected, a tap consumes
 * the key, plays the opening sound, fades the lock sprite and tells the control panel to hide
 * controls and show the level button. Without the key, a tap plays the object's own sound and
 * shows the locked message in the current language. textLock and rightbutclose are static flags
 * that the menu resets on a new game.
 */
using UnityEngine;

using System.Collections;

public class OpenDoor : MonoBehaviour {

	public BoxCollider doorcolid;
	public GameObject OpenDoorSound;
	/// <summary>
	/// Set true when the locked message is shown. This class never clears it.
	/// </summary>
	public static bool textLock;
	public static bool rightbutclose;
	// Use this for initialization
	void Start () 
	{
		doorcolid=GetComponent<BoxCollider>();
		OpenDoorSound=GameObject.Find("OpenDoorSound");
		// The collider is only ever enabled here, so without the key it keeps the state the scene
		// gave it.
		if(Inventory.keyinv==true)
		{
			doorcolid.enabled=true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0)){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Collider.Raycast tests only this door's collider, up to 100 units away, so other objects
		// in front do not block the tap.
		if (doorcolid.Raycast (ray,out hit, 100f))
		   {
		  	    // Needs both the key and slot 2 selected. Holding the key without selecting it
		  	    // makes the tap do nothing, because the locked branch below needs keyinv false.
		  	    if(Inventory.buttonInv2==true && Inventory.keyinv==true)
			      {
				   Inventory.keyinv=false;
				   Inventory.buttonInv2=false;
				   AudioSource Music3 = OpenDoorSound.GetComponent<AudioSource>();
				   Music3.Play();
				   doorcolid.enabled=false;
				   rightbutclose=true;
				   StartCoroutine("LockOff");
				  GameObject.Find("ContrlPanel").BroadcastMessage ("HideControls",SendMessageOptions.DontRequireReceiver);
				  // Passes ScaneTrue as the argument of LevelButLong to every receiver under
				  // ContrlPanel.
				  GameObject.Find("ContrlPanel").BroadcastMessage ("LevelButLong","ScaneTrue",SendMessageOptions.DontRequireReceiver);
				  Inventory.showInventory=false;	   
				  }
			}
		 if (doorcolid.Raycast (ray,out hit, 100f))
		   {
				 if(Inventory.keyinv==false)
				   {
				   AudioSource Music3 = GetComponent<AudioSource>();
		           Music3.Play();
                   textLock=true;
					if(Inventory.lang==1){GameObject.Find("ContrlPanel").BroadcastMessage ("changeText","Стальной замок крепко, мертвой хваткой, вцепился в двери, без ключа не обойтись.",SendMessageOptions.DontRequireReceiver);}
 						if(Inventory.lang==2){GameObject.Find("ContrlPanel").BroadcastMessage ("changeText","Massive steel lock seals the doors, you probably need a key to remove it.",SendMessageOptions.DontRequireReceiver);}
				if(Inventory.lang==3){GameObject.Find("ContrlPanel").BroadcastMessage ("changeText","L'énorme cadenas ferme les portes, tu as probablement besoin d'une clé pour l'enlever.",SendMessageOptions.DontRequireReceiver);}
			if(Inventory.lang==4){GameObject.Find("ContrlPanel").BroadcastMessage ("changeText","Stahlschloss dicht Würgegriff, griff nach der Tür — ohne Schlüssel nicht tun kann.",SendMessageOptions.DontRequireReceiver);}
					  
				   }
 		    }
		}
	}
	
	
	/// <summary>
	/// Fades the sprite's alpha from 1 in steps of 0.1 every 0.05 seconds, about half a second in
	/// all. Alpha is written before each decrease, and the loop ends once i reaches zero or below.
	/// </summary>
	IEnumerator LockOff()
	{
 	 float i=1;
 	 while(i>0){
	 SpriteRenderer render = GetComponent<SpriteRenderer>();
 	 render.color=new Color(1,1,1,i);
	 yield return new WaitForSeconds(0.05f);
 	 i-=0.1f;
 	 }
	}




}
