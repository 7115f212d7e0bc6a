/*
 * Lets the player put the carried crest back by clicking this object's collider. Update checks the
 * static crest flags and the click, then starts two coroutines: one fades the crest sprite in
 * while sliding it down, the other fades the crying sound up. The static flags set when the fade
 * ends are read by other views, such as ButBaby choosing its text from scane2text.
 */
using System.Collections;
using UnityEngine;

public class CrestHitColider : MonoBehaviour {
	public GameObject Crest;
	/// <summary>
	/// These flags are static, so they persist across scene loads and are shared with other
	/// scripts.
	/// </summary>
	public static bool colidervkl = false;
	public static bool scane2text = false;
	public static bool scane3text = false;
	public static bool crestTriger2 = false;
	void Start () {
		GameObject crestColiderk = GameObject.FindWithTag("CrestColider1");
		crestColiderk.transform.position = new Vector3(-3f,0.91f, 0f);
	}
	
	IEnumerator Fade() {
		// crestTriger2 stays true for the whole fade, which makes Update ignore further clicks
		// until the fade ends.
		crestTriger2 = true;
		GameObject crestObj = GameObject.FindWithTag("Crest");
		if (crestHit.crestVisible == false){
		SpriteRenderer inviscrest = crestObj.GetComponent<SpriteRenderer>();
		inviscrest.enabled = true;
		float z1 = 0.877f;
		inviscrest.color = new Color(1f, 1f, 1f, 0);
			// Each pass raises alpha by 0.05 and, after a 0.04 s wait, moves the crest down by
			// 0.023: y is 0.877 on the first pass and 0.854 on the second.
			for (float t = 0.0f; t < 1.0f; t += 0.05f) {
				inviscrest.color = new Color(1f, 1f, 1f, t);
					yield return new WaitForSeconds(0.04f);
					crestObj.transform.position = new Vector3(-1.19f, z1, 0f);
					z1 -= 0.023f;
			}
		}
		crestTriger2 = false;
		colidervkl = true;
		scane2text = true;
		scane3text = true;
	}
	
	void Update() {
		Collider col = GetComponent<Collider>();
		if(crestHit.crestInventory == true){
		if(Input.GetMouseButtonDown(0)){
		RaycastHit hit;  
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Collider.Raycast tests only this collider within 100 units, so other colliders in front
		// do not block the hit.
		if( col.Raycast(ray, out hit, 100.0f) ) {
		if (crestTriger2 == false){
		if(crestHit.trigerCrest1 == true){
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play();
			crestHit.crestVisible = false;
			StartCoroutine("Fade");
			StartCoroutine("Fade5");
			crestHit.crestInventory = false; //НЕТ КРЕСТА
			Inventory.buttonInv1 = false;
			Inventory.buttonInv2 = false;
			crestHit.textBaby = false;
			if (Inventory.lang == 1)
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив крест на место, вы услышали скрип двери. По вашему телу прокатилась волна мурашек.", SendMessageOptions.DontRequireReceiver);
			if (Inventory.lang == 2)
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hear a door squeak after placing a crucifix back.It sent chills down your spine.", SendMessageOptions.DontRequireReceiver);
			if (Inventory.lang == 3)
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends une porte grincer après avoir remis le crucifix à sa place. Des frissons te parcourent l\'échine.", SendMessageOptions.DontRequireReceiver);
			if (Inventory.lang == 4)
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Putting anstelle ein Kruzifix, hören Sie einen quietschende Tür. Eine Welle von Schüttelfrost gefegt durch Ihren Körper.", SendMessageOptions.DontRequireReceiver);
			}
		}
		}
		}
		}
	}
	
	// ДЕТСКИЙ ПЛАЧ
	IEnumerator Fade5() {
		AudioSource audio = GameObject.Find("baby_crying").GetComponent<AudioSource>();
			// Accumulated 0.1 float steps can end just short of 1, so the volume is set to exactly
			// 1 after the loop.
			for (float t = 0.0f; t < 1.1f; t += 0.1f) {
				audio.volume = t;
				yield return new WaitForSeconds(0.05f);
			}
			audio.volume = 1;
	}
}
