using UnityEngine;

/// <summary>
/// One inventory entry; the bar draws its texture in a slot.
/// </summary>
public class Item {
	public Texture2D itemTexture;
}
