/*
 * Lets the player take the doll with a click. Start removes the doll and the DollColider object if
 * Inventory already records the doll as taken or placed. Otherwise Update waits for a click on
 * this object's box collider, then plays a sound, sets Inventory.dollInventory, sends the pickup
 * text and runs Fade, which fades and lifts the doll before destroying both objects.
 */
using UnityEngine;
using System.Collections;

public class DollHit : MonoBehaviour {

	private GameObject dollObj;
	private GameObject dollColider;
	BoxCollider colid;
	SpriteRenderer render;
	void Start ()
	{
		dollObj = GameObject.FindWithTag("Doll");
		dollColider = GameObject.FindWithTag("DollColider");
		render = dollObj.GetComponent<SpriteRenderer>();
		colid = GetComponent<BoxCollider>();
		// These flags are static and outlive a scene reload, so a doll already taken or placed is
		// removed before it can be clicked again.
		if(Inventory.dollInventory || Inventory.putingDoll){
			Destroy(dollColider);
			Destroy(dollObj);
		}
	}

	IEnumerator Fade()
	{
		render.color = new Color(1f,1f,1f,1f);
		float dollpos = -1.59f;
		// Alpha drops by 0.05 per step from 1, giving about 20 steps of 0.04 s. Each step the doll
		// rises 0.023 after the wait, so from y -1.59 it ends near -1.13.
		for (float t =1;t>0;t-=0.05f){ 
			render.color=new Color(1f, 1f,1f,t);
			yield return new WaitForSeconds (0.04f);
			dollObj.transform.position = new Vector3(4.25f,dollpos,0);
			dollpos+=0.023f;
		}
		yield return new WaitForSeconds(0.55f);
		Destroy(dollColider);
		Destroy(dollObj);
	}



	void Update ()
	{
			if(Input.GetMouseButtonDown(0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Only this object's collider is tested against the main camera's ray, out to 100
				// units, so clicks elsewhere are ignored.
				if (colid.Raycast(ray, out hit, 100))
				{

					// Disabling the collider makes later raycasts miss, so the pickup runs only
					// once even though Fade takes about 1.35 s (20 × 0.04 + 0.55).
					colid.enabled = false;
					AudioSource sound = GetComponent<AudioSource>();
		    		sound.Play();
					StartCoroutine("Fade");
					// The flag is set right away rather than at the end of Fade, so a reload
					// during the fade still counts the doll as taken.
					Inventory.dollInventory = true;
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы подбираете детскую куклу, она изуродована. Что за люди вырастут из детей, что сотворили с куклой такое.", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You pick up a mutilated doll. What a man will grow up from a kid that do such things to toys?", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères une poupée mutilée. Quel genre d'homme deviendra un enfant qui a fait subir de telles choses à ces jouets?", SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie wählen die Puppe nach oben — Puppe entstellt wurde. Welche Kinder aufwachsen, die so die Puppe vermasselt.", SendMessageOptions.RequireReceiver);
					}
				}
			}
	}
}
