/*
 * Lets the player pick up the svabr object once and records it in the static Inventory state.
 * Start destroys the object if it is already held or if ManFall.manfall is set. A click with no
 * inventory button selected adds it at the next slot, shows a localized message and starts a
 * fade-and-rise animation. The animation ends by enabling the vedro collider.
 */
using System.Collections;
using UnityEngine;

public class TakeSvabr : MonoBehaviour
{
    /// <summary>
    /// Looked up by name in Start; only its collider is used, and that collider is enabled after
    /// the pickup animation.
    /// </summary>
    private GameObject  vedro;
	private BoxCollider svabrCol, vedrCol;
	
	void Start ()
    {
        vedro = GameObject.Find("vedro");
        svabrCol = GetComponent<BoxCollider>();
        vedrCol = vedro.GetComponent<BoxCollider>();
        // Destroy takes effect after this frame, so Update may still run once before the object is
        // removed.
        if (Inventory.svabrInv == true || ManFall.manfall == true)
        {
            Destroy(gameObject);
        }
	}
	
	void Update ()
    {
		// Checked every frame, so if svabrInv is set by any means, this object can no longer be
		// clicked.
		if(Inventory.svabrInv == true) 
		{
			svabrCol.enabled = false;
		}
		if(Input.GetMouseButtonDown(0))
		{
			Ray mousepos = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(svabrCol.Raycast(mousepos, out Hit, 100.0f))
            {
                // The pickup is refused while any of the four inventory buttons is selected, so
                // clicking with a held item does nothing here.
                if (!Inventory.buttonInv1 && !Inventory.buttonInv2 && !Inventory.buttonInv3 && !Inventory.buttonInv4)
                {
                    svabrCol.enabled = false;
                    StartCoroutine("Time");
                    // The new slot equals the updated count; for example, with 2 items held, svabr
                    // becomes slot 3.
                    Inventory.InvetoryObjNum += 1;
                    Inventory.svabrNum = Inventory.InvetoryObjNum;
                    Inventory.svabrInv = true;
                    // Values 1 to 4 select Russian, English, French and German text; any other
                    // value sends no message.
                    if (Inventory.lang == 1)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Вы берете компактную швабру, вдруг понадобится чего-нибудь достать. В качестве орудия она не сгодится.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 2)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You grab a compact broom. It's definitely can't be used as a weapon, but would be great to reach something.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 3)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu récupères un balai. Il ne peut définitevement pas être utilisé comme arme, mais il devrait pouvoir t'aider à atteindre quelque chose.", SendMessageOptions.DontRequireReceiver);
                    }
                    if (Inventory.lang == 4)
                    {
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie nehmen einen kompakten Mopp — Plötzlich müssen Sie etwas zu bekommen. Als Waffe, ist es nicht verkehrt.", SendMessageOptions.DontRequireReceiver);
                    }
				}
			}
		}												
	}  
	/// <summary>
	/// Plays this object's sound and fades the sprite from alpha 1 in 0.05 steps, 0.04 s apart, for
	/// about 20 steps or 0.8 s. Each step raises y by 0.023, from 0.31 to roughly 0.77.
	/// trigerCrest1 stays false until the fade ends, after which the vedro collider is enabled.
	/// </summary>
	IEnumerator Time ()
	{
        crestHit.trigerCrest1 = false;
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
        SpriteRenderer svabrren = GetComponent<SpriteRenderer>();
        Transform svabrtran = GetComponent<Transform>();
        float fadeTime = 1f;
		float pozy = 0.31f;
		svabrren.color = new Color(1, 1, 1, 1);
		for (float k = fadeTime; k > 0f; k -= 0.05f)
        {
			svabrren.color = new Color(1, 1, 1, k);
            yield return new WaitForSeconds(0.04f);
            svabrtran.position = new Vector3(0.779f, pozy, -0.63f);
			pozy += 0.023f;
		}
        crestHit.trigerCrest1 = true;
        vedrCol.enabled = true;
        yield return new WaitForSeconds(2.5f);
    }
}
