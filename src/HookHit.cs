/*
 * Handles the hook stuck in the body. A click on this object's collider plays a sound, shows the
 * pick-up text and sets the hook flags. It also starts Fade, which lifts and fades the object
 * tagged Hang and then destroys it. On later loads, Start removes that object at once if the hook
 * or either of two other items is already held, the same test ButLeftHouse uses for its text.
 */
using UnityEngine;
using System.Collections;

public class HookHit : MonoBehaviour {
	public static bool hookInventory;
	public static bool hook2;
	public static bool hook3;

	public BoxCollider hookcolid;

	// Use this for initialization
	void Start () {
		hookcolid = GetComponent<BoxCollider>();
		if (hookInventory == true || Inventory.combinv == true || Inventory.keyinv == true) {
			Destroy(GameObject.FindWithTag("Hang"));
		}
	}
	IEnumerator Fade() {
		GameObject hookObj = GameObject.FindWithTag("Hang");
		SpriteRenderer renderer = hookObj.GetComponent <SpriteRenderer>();
		renderer.color = new Color(1F, 1F, 1F, 1);
		float hookTrY = -1.1599F;
		// This runs about twenty steps of 0.04 s. Each step lowers alpha by 0.05 and raises the
		// sprite by 0.023, from y -1.1599 to about -0.72.
		for (float t = 1;t >0f;t -= 0.05f) {
			renderer.color = new Color(1F, 1F, 1F, t);
			yield return new WaitForSeconds (0.04F);
			hookObj.transform.position = new Vector3(-2.0699F, hookTrY, -0.35F);
			hookTrY = hookTrY + 0.023F;
			
		}
		yield return new WaitForSeconds (0.55F);
		Destroy (hookObj);
	}


	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only this collider is tested, up to 100 units along the click ray. Disabling it
			// right after keeps a second click from picking the hook up again.
			if (hookcolid.Raycast(ray, out hit, 100)) {
				var playing = GetComponent<AudioSource> ();
				playing.Play();
				hookcolid.enabled = false;

				// hook3 marks a pickup made while HangHit.hangInventory is already true, and hook2
				// one made without it.
				if (HangHit.hangInventory == true) {
					hook3 = true;
				} else {
					hook2 = true;
				}
				
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Вы с трудом вытаскиваете из тела мясницкий крюк исполинских размеров, он порядком проржавел. Вряд ли вы сможете им защитится в случае беды, но кто знает, может пригодится.", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "You hardly pull out a hook from a body, it's too rusty to be a self-defence weapon, but may come in handy.", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Tu retires à grandes peines le crochet du corps, il est trop rouillé pour être utlisé comme arme d'auto-défense, mais il pourra t'être utile plus tard.", SendMessageOptions.RequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Man konnte kaum den Haken aus dem Körper Metzger gigantische Ausmaße ziehen. Der Haken ist rostig und kann nicht im Falle von Schwierigkeiten schützen, aber er könnte sich als nützlich erweisen.", SendMessageOptions.RequireReceiver);
				}
				StartCoroutine ("Fade");
				hookInventory = true;
			}
		}

	}
}
