/*
 * Each frame, once crestHit.crestVisible is set, hides this sprite. When Inventory.putingDoll is
 * also set, it destroys the objects tagged Crest and crestColider.
 */
using UnityEngine;

public class Hit : MonoBehaviour {

	void Update () {
		GameObject CrestObj = GameObject.FindWithTag ("Crest");
		GameObject CrestColObj = GameObject.FindWithTag ("crestColider");
		if (crestHit.crestVisible) {
			if (Inventory.putingDoll == true) {
				Destroy(CrestObj);
				Destroy (CrestColObj);
			}
			SpriteRenderer spriteCrest = this.GetComponent<SpriteRenderer>();
			spriteCrest.enabled = false;
		}
	}
}
