/*
 * Handles a poster in the basement once WhiteIn.manchange reaches 8. A click on this object's
 * collider shows the poster sprite, enables the poster's own collider, fades a dark overlay up and
 * posts a description in the current language. A later click on the poster hides it, restores this
 * collider and fades the overlay back. It then sends the control panel a button whose data is a
 * label and the scene name Scane12. Start also plays this object's audio two seconds in.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PosterColid : MonoBehaviour
{
	/// <summary>
	/// posterOn is this object's collider and posterOff the poster's. Each click branch enables one
	/// and disables the other, which switches between the open and close paths.
	/// </summary>
	private BoxCollider posterOn;
	private BoxCollider posterOff;
	private GameObject posterObj;
	private GameObject posterBlur;
	private SpriteRenderer render;
	private SpriteRenderer renderBlur;
	
	private void Start ()
	{
		posterObj = GameObject.Find ("poster");
		posterBlur = GameObject.Find ("dark");		
		posterOff = posterObj.GetComponent<BoxCollider> ();
		posterOn = GetComponent<BoxCollider> ();
		render = posterObj.GetComponent<SpriteRenderer> ();		
		renderBlur = posterBlur.GetComponent<SpriteRenderer> ();
		StartCoroutine ("SoundSteps");		
	}
	
	private void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {            
			RaycastHit hit;            
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Requires state 8, which is set when the figure's death fade ends, so the poster
			// cannot be opened earlier.
			if (posterOn.Raycast (ray, out hit, 100) && WhiteIn.manchange == 8) {				
				render.enabled = true;
				posterOff.enabled = true;
				posterOn.enabled = false;				
				StartCoroutine ("Poster");
				if (Inventory.lang == 1) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Фотография семьи владельца этого дома, по всей видимости — гостиницы. Все лица, кроме лица мальчика, запятнаны. Лицо мальца кажется вам знакомым.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "This is a family photo. Looks like this house is some kind of hotel. Faces seem to be spoiled, but you can clearly see a boys face. It looks familiar.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "C'est une photo de famille. La maison ressemble à une sorte d'hôtel. Les visages semblent abîmés, mais tu peux clairement voir le visage du garçon. Elle te semble familière.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Foto von der Familie des Besitzers des Hauses, scheinbar — Hotel. Alle Personen, außer dem Gesicht Junge, verdorben. Das Gesicht des Jungen scheint Ihnen vertraut.", SendMessageOptions.DontRequireReceiver);
				}
				// The poster just shown may cover the same point, so this click stops here and
				// cannot also close it.
				return;
			}
		}
		// Checked after the open branch, which returns, so it only hits when the poster's own
		// collider was enabled before this frame's click.
		if (Input.GetMouseButtonDown (0)) {            
			RaycastHit hit;            
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);            
			if (posterOff.Raycast (ray, out hit, 100)) {				
				render.enabled = false;
				posterOff.enabled = false;
				posterOn.enabled = true;				
				StartCoroutine ("PosterOff");
				// Slot 0 holds the button label for the current language and slot 1 holds the
				// scene name. For a lang outside 1 to 4 the label stays null.
				object[] nout = new object [2];
				if (Inventory.lang == 1) {
					nout [0] = "Пройти дальше";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Теперь в проходе никого нет, только темнота. Видимо у вас нет другого выбора.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 2) {
					nout [0] = "Go Forth";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "There’s no obstacles now, the path is open.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 3) {
					nout [0] = "Aller tout droit";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Il n'y a plus d'obstacles maintenant, la voie est libre.", SendMessageOptions.DontRequireReceiver);
				}
				if (Inventory.lang == 4) {
					nout [0] = "Gehen weiter";
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Jetzt gibt es keine ein Durchgang, nur Dunkelheit. Anscheinend haben Sie keine andere Wahl.", SendMessageOptions.DontRequireReceiver);
				}
				nout [1] = "Scane12";				
				// showBut4 receives the whole array as its one argument, since BroadcastMessage
				// passes a single object.
				GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", nout, SendMessageOptions.DontRequireReceiver);				
			}
		}
	}
	IEnumerator Poster ()
	{
		// Overlay alpha rises in 0.05 steps from 0 toward 0.8, about 16 steps. The tiny wait
		// resumes about once per frame.
		for (float i = 0f; i < 0.8f; ) {
			yield return new WaitForSeconds (.0005f);
			renderBlur.color = new Color (1f, 1f, 1f, i);
			i += 0.05f;
		}
	}
	IEnumerator PosterOff ()
	{
		// Mirrors Poster, stepping alpha down from 0.8 by 0.05 while it stays above 0.
		for (float i = 0.8f; i > 0; ) {
			yield return new WaitForSeconds (.0005f);
			renderBlur.color = new Color (1f, 1f, 1f, i);
			i -= 0.05f;
		}
	}
	IEnumerator SoundSteps ()
	{
		// Plays this object's audio source once, two seconds after Start.
		yield return new WaitForSeconds (2);
		AudioSource audio = GetComponent<AudioSource> ();		
		audio.Play ();
		yield return new WaitForSeconds (3.5f);
	}
}
