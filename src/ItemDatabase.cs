using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every item of the game, on the object tagged "Item Database". Inventory copies the list in
/// this order and indexes it by number, so the order must not change.
/// </summary>
public class ItemDatabase : MonoBehaviour {
	public List<Item> items = new List<Item>();

	static readonly string[] names = {
		"crest", "doll", "hang", "hook", "hookAndHang", "key", "diary", "bobina", "scalpel", "svabr",
		"keyDinner", "keyHealth", "flashLight", "revolver", "soda", "sodaWet", "key203", "axe",
		"keyJanitor", "keyWoods", "slot"
	};

	// Filled in Awake, so the list is ready before Inventory.Start reads it.
	void Awake () {
		foreach (string name in names) {
			items.Add(new Item { itemTexture = Resources.Load<Texture2D>(name) });
		}
	}
}
