/*
 * Handles the noose. Start removes the ManDark object when the key, the noose or the combination
 * is already held, then starts the rotate sway. Update waits for a click on the box collider; the
 * click takes the noose, records it in static flags and starts Fade, which drops and fades the
 * sprite before destroying it.
 */
using UnityEngine;
using System.Collections;

public class HangHit : MonoBehaviour {

	/// <summary>
	/// These static flags outlive scene reloads. hangInventory marks the noose as taken, while
	/// hang2 and hang3 record whether HookHit.hookInventory was false or true at the moment it was
	/// taken.
	/// </summary>
	public static bool hangInventory;
	public static bool hang2;
	public static bool hang3;
	public BoxCollider hangcolid;
	// Use this for initialization
	void Start () {
		hangcolid = GetComponent<BoxCollider>();
		if(Inventory.keyinv || hangInventory || Inventory.combinv){
			GameObject hangObj = GameObject.FindWithTag("ManDark");
			Destroy(hangObj);
		}
		StartCoroutine("rotate");
	}

	IEnumerator rotate()
	{
		GameObject ManDark = GameObject.FindWithTag("ManDark");
		// The counter i is never advanced, so the sway repeats for as long as the coroutine runs.
		// 7 steps of +0.2°, 14 of -0.2° and 7 of +0.2° swing the object 1.4° each way and back to
		// its start: 28 steps of 0.1 s, or 2.8 s per cycle.
		for(int i =0;i<100;){
				for(int j =0;j<7;j++){
					ManDark.transform.Rotate(0,0,0.2f);
					yield return new WaitForSeconds(0.1f);
				}
				for(int j =0;j<14;j++){
					ManDark.transform.Rotate(0,0,-0.2f);
					yield return new WaitForSeconds(0.1f);
				}
				for(int j =0;j<7;j++){
					ManDark.transform.Rotate(0,0,0.2f);
					yield return new WaitForSeconds(0.1f);
				}
				
			}
	}

	IEnumerator Fade()
	{
		
		GameObject hangObj = GameObject.FindWithTag("Hang");
		SpriteRenderer renderer = hangObj.GetComponent<SpriteRenderer>();
		renderer.color = new Color(1f,1f,1f,1f);
		float hangpos = 1.27f;
		// About 20 steps of 0.04 s fade alpha to 0 while the sprite drops 0.023 per step from y
		// 1.27, ending near 0.81. It is destroyed 0.55 s later.
		for (float t =1;t>0;t-=0.05f){ 
			renderer.color=new Color(1f, 1f,1f,t);
			yield return new WaitForSeconds (0.04f);
			hangObj.transform.position = new Vector3(-3.81f,hangpos,0f);
			hangpos-=0.023f;
		}
		yield return new WaitForSeconds(0.55f);
		Destroy(hangObj);
		
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (hangcolid.Raycast(ray, out hit, 100))
				{
					AudioSource sound = GetComponent<AudioSource>();
		    		sound.Play();
					// Disabling the collider stops the click from firing again while Fade runs.
					hangcolid.enabled = false;
					
					// Exactly one of hang2 and hang3 is set per pickup, depending on whether the
					// hook was already held.
					if(HookHit.hookInventory){
						hang3 = true;
					}else{hang2 = true;}
					if(Inventory.lang == 1){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы дергаете за петлю висельника, она с легкостью падает вам в руки. Узел ослаб, видимо она висит здесь очень давно." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 2){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You grab the rope and it slips into your hands easily. Looks like it’s been here for a very long time." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 3){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu attrapes la corde et elle glisse dans tes mains facilement. On dirait que cette corde est là, depuis un moment." , SendMessageOptions.RequireReceiver);
					}
					if(Inventory.lang == 4){
						GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie ziehen die Schlinge des Henkers, fällt sie leicht in der Hand. Knoten schwach, wahrscheinlich hängt die Schlinge eine sehr lange Zeit." , SendMessageOptions.RequireReceiver);
					}
					StartCoroutine("Fade");
					hangInventory = true;

				}
			}
	}
}
