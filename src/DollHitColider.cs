/*
 * Places the doll in the pram when this collider is clicked while crestHit.crestInventory is set.
 * It spawns the Doll prefab, clears the doll from the inventory, removes the crying sound object
 * and the crest and doll click targets, and broadcasts a localized message. Setting
 * Inventory.putingDoll here changes the texts that ButBaby and ButCrest show later.
 */
using UnityEngine;

public class DollHitColider : MonoBehaviour {
	public GameObject Doll;
	void Update() {
		Collider col = GetComponent<Collider>();
		if(crestHit.crestInventory == true){
		if(Input.GetMouseButtonDown(0)){
		RaycastHit hit;  
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if( col.Raycast(ray, out hit, 100.0f) ) {
				// This removes the object tagged CrestColider1, the same object that
				// CrestHitColider.Start positions, so the crest can no longer be put back there.
				GameObject crestColiderd = GameObject.FindWithTag("CrestColider1");
				Destroy (crestColiderd);
			Inventory.putingDoll = true;
			Instantiate (Doll);
			Inventory.dollInventory = false;
			Destroy (GameObject.Find("baby_crying"));
			GameObject dollColiderk = GameObject.FindWithTag("DollColider");
			Destroy (dollColiderk);
			if (Inventory.lang == 1){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Положив куклу в коляску вы услышали жуткий смех. Приготовясь к худшему вы поняли, что ничего страшного так и не произошло.", SendMessageOptions.DontRequireReceiver);
			} 
			if (Inventory.lang == 2){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "You hear a eery laugh. Expecting the worst you understand that nothing happened at all", SendMessageOptions.DontRequireReceiver);
			} 
			if (Inventory.lang == 3){
			GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Tu entends un rire sinistre. Tu t\'attends au pire mais tu comprends que rien du tout n\'est arrivé.", SendMessageOptions.DontRequireReceiver);
			} 
			if (Inventory.lang == 4){
                        GameObject.Find("ContrlPanel").BroadcastMessage("changeText", "Sie setzen die Puppe in einem Kinderwagen und hörte das unheimliche Lachen. Sie bereiten sich auf das Schlimmste, aber nichts Schlimmes ist nicht passiert.", SendMessageOptions.DontRequireReceiver);
                                        } 
		}
		}
		}
	}
}
