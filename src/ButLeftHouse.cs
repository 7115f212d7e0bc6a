/*
 * Sets up the scene reached by going left of the house. It plays a sound on the first visit of the
 * session and adapts the layout to narrow screens. It then sends the control panel one button and
 * a text chosen from note and item flags held in other classes' statics. Each language has three
 * cases: the note has been read and no item is held; the note has been read and at least one item
 * is held; or the note is not yet read. The same tests are repeated inside each of the four lang
 * branches, so any change to the cases must be made four times.
 */
using UnityEngine;

public class ButLeftHouse : MonoBehaviour {
	/// <summary>
	/// Static, so the count survives scene loads; Start adds one each time this scene loads.
	/// </summary>
	public static int firstLook = 0;



	// Use this for initialization
	void Start () {
		firstLook++;
		// Only the first load sees 1. A second load makes it 2, and the sound is skipped for the
		// rest of the session.
		if (firstLook == 1) {
			GameObject.Find ("FirstLook").GetComponent<AudioSource>().Play ();
		}
		// This uses the same narrow-screen layout as the basement: a 4:3 screen (about 1.33) gets
		// the larger camera size and raised button anchors.
		if ((float)Screen.width / (float)Screen.height < 1.4f) {
			var cam = GetComponent<Camera>();
			cam.orthographicSize = 6.5f;
			RectTransform myTransformM = GameObject.Find("MenuBut").GetComponent<RectTransform>();
			myTransformM.anchorMin = new Vector2 (0.000f, 0.885f);
			RectTransform myTransform = GameObject.Find ("BagBut").GetComponent<RectTransform>();
			myTransform.anchorMin = new Vector2 (0.9f, 0.885f);
		}
		// The array pairs a label with a scene name for showBut4.
		object[] option4 = new object[2];
		if (Inventory.lang == 1) {
			option4[0] = "Вернуться";
			// The order of the tests decides the text. With dellist true and only keyinv true,
			// this test fails and the next one matches, giving the smell text. With dellist false,
			// the last text is shown even if the hook is already held.
			if (ListHit.dellist == true && HookHit.hookInventory == false && Inventory.combinv == false && Inventory.keyinv == false) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Записка белым пятном лежит в траве, еще немного и этот лес впитает ее как воду в свои необьятные земли, крюк все еще торчит из тела.", SendMessageOptions.RequireReceiver);
			} else {
				if (ListHit.dellist == true && (HookHit.hookInventory == true || Inventory.combinv == true || Inventory.keyinv == true)) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Тело источает ужасный запах, вас начинает тошнить. Вам кажется, что шорох в кустах становится громче. Вы стараетесь совладать со страхом и сохранять спокойствие.", SendMessageOptions.RequireReceiver);
				} else {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Обойдя дом слева, вы видите раздирающую душу картину: человеческий торс, изуродованный и грязный, привязан к стволу дерева. В него вонзен мясницкий крюк с листом бумаги. Вы слышите странные шорохи в кустах, дальше только бесконечный лес.", SendMessageOptions.RequireReceiver);
				
				
				}
			}
		}
		if (Inventory.lang == 2) {
			option4[0] = "Go back";
			if (ListHit.dellist == true && HookHit.hookInventory == false && Inventory.combinv == false && Inventory.keyinv == false) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "A note slip and fall to the grass, better leave it here I guess.", SendMessageOptions.RequireReceiver);
			} else {
				if (ListHit.dellist == true && (HookHit.hookInventory == true || Inventory.combinv == true || Inventory.keyinv == true)) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Body smells rotten, you can't stand it anymore, you got to move on.", SendMessageOptions.RequireReceiver);
				} else {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Left path leaves you with a mutilated dead body attached to a tree. A meat hook sticks from it, you see a note on a body. You're shaking. Behind a tree you see an endless woods.", SendMessageOptions.RequireReceiver);
					
					
				}
			}

		}
		if (Inventory.lang == 3) {
			option4[0] = "Retourner en arrière";
			if (ListHit.dellist == true && HookHit.hookInventory == false && Inventory.combinv == false && Inventory.keyinv == false) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Une note a glissé et est tombée dans l'herbe, il vaut mieux la laisser ici je suppose.", SendMessageOptions.RequireReceiver);
			} else {
				if (ListHit.dellist == true && (HookHit.hookInventory == true || Inventory.combinv == true || Inventory.keyinv == true)) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le corps sent la pourriture, tu ne peux pas rester plus longtemps ici, tu dois avancer.", SendMessageOptions.RequireReceiver);
				} else {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Le chemin de gauche t'amène à un corps mutilé attaché à un arbre. Un crochet le retient, tu vois une note sur le corps. Tu trembles. Derrière l'arbre, tu vois une forêt sans fin.", SendMessageOptions.RequireReceiver);
					
					
				}
			}
		}
		if (Inventory.lang == 4) {
			option4[0] = "Zurückgehen";
			if (ListHit.dellist == true && HookHit.hookInventory == false && Inventory.combinv == false && Inventory.keyinv == false) {
				GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Hinweis weißer Fleck liegt im Gras. Ein wenig mehr und der Wald wird es wie Wasser in seinem riesigen Land aufnehmen, Haken noch aus dem Körper kleben.", SendMessageOptions.RequireReceiver);
			} else {
				if (ListHit.dellist == true && (HookHit.hookInventory == true || Inventory.combinv == true || Inventory.keyinv == true)) {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Der Körper strahlt einen schrecklichen Geruch, Sie beginnen, krank zu fühlen. Sie würden denken, dass das Rascheln im Busch wird lauter. Sie versuchen, mit der Angst fertig zu werden und ruhig zu bleiben.", SendMessageOptions.RequireReceiver);
				} else {
					GameObject.Find ("ContrlPanel").BroadcastMessage ("changeText", "Gehen um das Haus auf der linken Seite, sehen Sie ein herzzerreißendes Bild: der verstümmelt und schmutzig Körper gebunden an einen Baumstamm. Haken zum Körper steckt ein Stück Papier. Man hört seltsame Geräusche in den Büschen. Nur auf einem endlosen Wald.", SendMessageOptions.RequireReceiver);
					
					
				}
			}
			
		}
		// Every language branch leaves slot 1 to this shared line, so the button carries Scane8
		// whichever text was chosen. A lang outside 1 to 4 still sends the button, with a null
		// label.
		option4 [1] = "Scane8";
		GameObject.Find ("ContrlPanel").BroadcastMessage ("showBut4", option4, SendMessageOptions.RequireReceiver);
	}
}
