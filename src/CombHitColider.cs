using UnityEngine;

/// <summary>
/// Tying the hook to the rope: while one of them is selected in the bag, a click on this collider,
/// laid over the other one's slot, joins them into one item.
/// </summary>
public class CombHitColider : MonoBehaviour {
	void Update() {
		Collider col = GetComponent<Collider>();
		if(Input.GetMouseButtonDown(0)){
		RaycastHit hit;  
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if( col.Raycast(ray, out hit, 100.0f) ) {
			Inventory.combinv = true;
			HookHit.hookInventory = false;
			HangHit.hangInventory = false;
			// The selected slot empties, so the selection goes with it.
			Inventory.buttonInv1 = false;
			Inventory.buttonInv2 = false;
			Inventory.buttonInv3 = false;
			Inventory.InvetoryObjPick = 0;
			Destroy (gameObject);
		}
		}
	}
}
