/*
 * Plays the ending. After a delay it fades out the Fon overlay, shows three narration lines in the
 * language from Inventory.lang, then plays a sound and asks the Inventory object to show a diary
 * page. When hideDiary is later invoked, it starts the end animations and Titr. Titr fades the
 * overlay back in, shows credit lines one by one, removes several named objects, sets GameEnd and
 * loads the ScaneTrue scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TheEnd : MonoBehaviour {
	private Image FonRen;
	private Text text1;
	private SpriteRenderer endRen;
	private Animator endAnim;
	private SpriteRenderer endRen1;
	private Animator endAnim1;
	private SpriteRenderer endRen2;
	private Animator endAnim2;
	/// <summary>
	/// GameEnd is static, so a value set before the scene change is still readable after ScaneTrue
	/// loads.
	/// </summary>
	public static bool GameEnd = false;
	void Start () {
		FonRen = GameObject.Find("Fon").GetComponent<Image>();
		text1 = GameObject.Find("Text1").GetComponent<Text>();
		// Awake2 starts before the endAnim references are looked up. That works because it runs
		// only to its first yield, a 2 s wait, and reads none of them.
		StartCoroutine("Awake2");
		endRen1 = GameObject.Find("endAnim1").GetComponent<SpriteRenderer>();
		endAnim1 = GameObject.Find("endAnim1").GetComponent<Animator>();
		endRen2 = GameObject.Find("endAnim2").GetComponent<SpriteRenderer>();
		endAnim2 = GameObject.Find("endAnim2").GetComponent<Animator>();
		float ratio = (float) Screen.width / (float) Screen.height;
		if ( ratio < 1.4f){
			Camera cm = GameObject.Find("Main Camera").GetComponent<Camera>();
			cm.orthographicSize = 6.5f;
		}
	}
	
	IEnumerator Awake2() {
		// After the 2 s wait, the loop sets alpha to 1, 0.95 and so on down to about 0 over 21
		// passes of 0.05 s each, so Fon fades out in roughly a second.
		yield return new WaitForSeconds(2f);
		float v = 1;
		for(int i = 0; i < 21; i++){
			FonRen.color = new Color(1, 1, 1, v);
			v = v - 0.05f;
			yield return new WaitForSeconds(0.05f);
		}
			if(Inventory.lang == 1){
			text1.text = "Вы приходите в сознание и понимаете, что ужас позади. Мотор автомобиля тихо работает, унося вас прочь от кошмара.";
			// The first line stays for 6 s and the second for 7 s; the last one stays for the 7 s
			// wait after the blocks. A lang outside 1–4 shows no lines but still waits those final
			// 7 s.
			yield return new WaitForSeconds(6f);
			text1.text = "Вам все равно куда ехать, главное подальше отсюда. Вы наконец можете расслабиться и устраиваетесь поудобней на мягком сидении автомобиля.";
			yield return new WaitForSeconds(7f);
			text1.text = "Перед тем как провалится в сон, ваша рука нащупываете бумажку. Она исписана с двух сторон.";
		}
			if(Inventory.lang == 2){
			text1.text = "You\'re awake. You realise that a nightmare is over. A car gently carries you away from the woods.";
			yield return new WaitForSeconds(6f);
			text1.text = "You don\'t care where to go. You\'ve escaped that cursed house, that\'s what really important.";
			yield return new WaitForSeconds(7f);
			text1.text = "Before falling asleep again you notice a paper sheet near you, it\'s completely used up.";
		}
			if(Inventory.lang == 3){
			text1.text = "Tu es réveillé. Tu te rends compte que ce cauchemar est terminé. Une voiture t'emmène loin de ces bois.";
			yield return new WaitForSeconds(6f);
			text1.text = "Tu te fiches où aller. Tu t'es échappé de cette maudite maison, c'est ce qui est le plus important.";
			yield return new WaitForSeconds(7f);
			text1.text = "Après t'être endormi de nouveau, tu remarques une feuille de papier à côté de toi. Elle est complètement usée.";
		}
			if(Inventory.lang == 4){
			text1.text = "Sie kommen, um das Bewusstsein und realisieren alle dahinter. Das Auto läuft leise, Wegnehmen Sie von dem Alptraum.";
			yield return new WaitForSeconds(6f);
			text1.text = "Sie kümmern sich nicht, wohin sie gehen, die Hauptsache hier raus. Sie können endlich entspannen und ruhig auf dem weichen Sitz des Autos sitzen.";
			yield return new WaitForSeconds(7f);
			text1.text = "Bevor du einschläfst, fühlt sich den Arm ein Stück Papier.\nEr ist mit zwei Seiten bemalt.";
		}
		yield return new WaitForSeconds(7f);
		AudioSource audio = GetComponent<AudioSource>();
        audio.Play();
		text1.text = "";
		// The diary request goes to Inventory and its children; no receiver is required.
		GameObject.Find("Inventory").BroadcastMessage("showDiary5", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// No method in this class calls this, so it runs only when invoked by name, for example
	/// through SendMessage. It relies on Start having already cached the endAnim1 and endAnim2
	/// components.
	/// </summary>
	void hideDiary(){
		AudioSource audio1 = GameObject.Find("11last").GetComponent<AudioSource>();
        audio1.Stop();
		AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
        audio2.Play();
		endRen1.enabled = true;
		endAnim1.enabled = true;
		endRen2.enabled = true;
		endAnim2.enabled = true;
		StartCoroutine("Titr");
	}
	
	IEnumerator Titr(){
		AudioSource audioo = GameObject.Find("Fon").GetComponent<AudioSource>();
        audioo.Stop();
		// Alpha rises from 0 by 0.02 every 0.05 s, about 2.5 s in all, making the Fon overlay
		// opaque again before the credits.
		for(float i = 0; i < 1; i = i + 0.02f){
			FonRen.color = new Color(1, 1, 1, i);
			yield return new WaitForSeconds(0.05f);
		}
		AudioSource audio = GameObject.Find("endAnim1").GetComponent<AudioSource>();
        audio.Play();
		// The text starts transparent so the first credit fades in rather than appearing at once.
		text1.color = new Color(1, 1, 1, 0f);
		text1.text = "a game by team support";
		// Fade-ins run to a limit of 1.05 and fade-outs to −0.05, so accumulated 0.02 float steps
		// still reach full and zero alpha. With the 2 s hold, each credit takes about 7 s.
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		// 22last, started in hideDiary, is stopped once the first credit is fully shown.
		AudioSource audio2 = GameObject.Find("22last").GetComponent<AudioSource>();
        audio2.Stop();
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "gfx/music - Varga Lena";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "programming - Orlen Piet";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "voice - Varga Lena/Varga Tom";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "Deutsch - Kestrel Nora";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "French - Nordlys Localization";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "thanks for playing";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		text1.text = "this is not, The End..";
		for(float i = 0; i < 1.05; i = i + 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		yield return new WaitForSeconds(2f);
		for(float i = 1; i > -0.05; i = i - 0.02f){
			yield return new WaitForSeconds(0.05f);
			text1.color = new Color(1, 1, 1, i);
		}
		
		// The named objects are destroyed before the scene change. GameEnd is set just before
		// LoadScene so the next scene can read it.
		GameObject delinv = GameObject.Find("Inventory");
		Destroy(delinv);
		GameObject delfor = GameObject.Find("forest_ambience");
		Destroy(delfor);
		GameObject deldiar = GameObject.Find("DiarySound");
		Destroy(deldiar);
		GameObject delcry = GameObject.Find("baby_crying");
		Destroy(delcry);
		GameEnd = true;
		SceneManager.LoadScene("ScaneTrue");
	}
}
