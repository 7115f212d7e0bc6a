/*
 * Runs the room where Woods kills the player. Start stops the ambient sound, applies the same
 * narrow-screen fix as the attic, clears lastdeath and sends a localized intro. startDeath swaps
 * wood2 for the woods_shot sprite, plays the shot, sets lastdeath and starts DeathWoods.
 * DeathWoods hides the UI, fades Fon in and shows three lines in Text3. Last, it sets
 * deadScane2.dead.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ButWoods : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared across instances and scene loads. Start resets it to false and
	/// startDeath sets it to true.
	/// </summary>
	public static bool lastdeath = false;

	// Use this for initialization
	void Start () {
		
		GameObject houseAmbient = GameObject.Find("HouseAmbient");
		AudioSource houseAmbientAudio = houseAmbient.GetComponent<AudioSource>();
		houseAmbientAudio.Stop();
		
		// so-so fix for scale
		lastdeath = false;
		// Same aspect test and adjustments as ButAttic.
		if (((float)Screen.width / (float)Screen.height)<1.4f){
				Camera cam = GetComponent<Camera>();
				cam.orthographicSize = 6.5f;
				RectTransform MenuButPos;
				RectTransform BagButPos;
	
				GameObject menubut = GameObject.Find("MenuBut");
				MenuButPos = menubut.GetComponent<RectTransform>();
				MenuButPos.anchorMin = new Vector2 (0, 0.885f);
				
				GameObject bagbut = GameObject.Find("BagBut");
				BagButPos = bagbut.GetComponent<RectTransform>();
				BagButPos.anchorMin = new Vector2 (0.9f, 0.885f);
			
			}
		// Only lang values 1 to 4 get an intro text.
		if (Inventory.lang == 1){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Вы заходите в кабинет — тьма наседает со всех сторон. Никого нет, но вы ощущаете чье-то присутствие. Вы вглядываетесь в темноту...");
		
		}
		if (Inventory.lang == 2){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "You enter the cabinet. Darkness grips you. Seems that nobody is here. You gaze into the darkness.");
		
		}
		if (Inventory.lang == 3){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Tu entres dans le cabinet. L'obscurité te saisit. Il semble qu'il n'y ait personne ici. Tu regardes dans l'obscurité.");
		
		}
		if (Inventory.lang == 4){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Sie kommen ins Büro — Dunkelheit umgibt auf allen Seiten. Es gibt niemanden, aber Sie fühlen sich jemand Gegenwart. Sie blicken in die Dunkelheit...");
		
		}		
	}
	
	/// <summary>
	/// woods_shot and wood2 must be active for Find to return them. Starting the coroutine by name
	/// lets StopCoroutine("DeathWoods") stop it.
	/// </summary>
	void startDeath () {
		SpriteRenderer ren = GameObject.Find("wood2").GetComponent<SpriteRenderer>();
		
		AudioSource audio = GameObject.Find("woods_shot").GetComponent<AudioSource>();
		SpriteRenderer ren2 = GameObject.Find("woods_shot").GetComponent<SpriteRenderer>();
		
		audio.Play();
		ren.enabled = false;
		ren2.enabled = true;
		lastdeath = true;
		StartCoroutine("DeathWoods");
	}
	/// <summary>
	/// About 24 s pass before deadScane2.dead is set: 2 + 1.75 + 7 + 7 + 1 + 5.3. For a lang
	/// outside 1 to 4, the two 7 s phases are skipped.
	/// </summary>
	IEnumerator DeathWoods () {
		Image FonRen = GameObject.Find("Fon").GetComponent<Image>();	
		Text text3 = GameObject.Find("Text3").GetComponent<Text>();
		
			// Locks the player out before any death text appears: WoodsText is set to 3, the
			// inventory flag is cleared, and the bag, menu, well and fourth-button UI are hidden.
			TextWoods.WoodsText = 3;
		
			Inventory.showInventory = false;
			
			GameObject menubut2 = GameObject.Find ("MenuBut");
			GameObject LostControls = GameObject.Find ("ContrlPanel");
			menubut2.BroadcastMessage("offBag");
			menubut2.BroadcastMessage("offMenu");
			LostControls.BroadcastMessage("HideWell");
			LostControls.BroadcastMessage("Hidebut4");			
				if (Inventory.lang == 1){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Вы удивленно смотрите на Вудса, вашей груди струится кровь, ваши глаза закрываются.");
		
		}
		if (Inventory.lang == 2){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "You stare at Mr.Woods surprisingly. Blood drains from your chest. Your eyes closes.");
		
		}
		if (Inventory.lang == 3){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Tu dévisages M.Woods avec surprise. Du sang s'écoule de ta poitrine. Tes yeux se ferment.");
		
		}
		if (Inventory.lang == 4){
		GameObject con = GameObject.Find("ContrlPanel");
		con.BroadcastMessage("changeText", "Sie schauen von Woods überrascht, Ihre Brüste fließt Blut, Ihre Augen sind geschlossen.");
		
		}
		yield return new WaitForSeconds(2f);
			float alpha = 0;
			int i = 0;
			// The alpha is set before each increment, so Fon goes 0, 0.03, … up to 34 × 0.03 =
			// 1.02 over 35 steps of 0.05 s.
			while (i < 35)
			{
			FonRen.color = new Color(1,1,1,alpha);
			alpha += 0.03f;
			yield return new WaitForSeconds(0.05f);
			i++;
			}
		
		GameObject LostControls2 = GameObject.Find ("ContrlPanel");
		
		LostControls2.BroadcastMessage("HideControls");
	if (Inventory.lang == 1){
		text3.text = "Вы чувствуете, что вас тащат куда-то и с силой забрасывают наверх.";
		text3.enabled = true;
			// Each pass waits 0.1 s, sets the alpha, then lowers it by 0.015 while it stays above
			// -0.05. That is 70 passes, about 7 s, and the last alpha set is about -0.035. The
			// next line resets alpha to 1.
			for (float i1 = 1; i1 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i1);
			i1 -= 0.015f;
			}	
			
			
		
			text3.color = new Color(1,1,1,1);
			text3.text = "Резкая вонь не дает потерять сознание, но сил открыть глаза у вас нет.";
			for (float i2 = 1; i2 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i2);
			i2 -= 0.015f;
			}	
			
			text3.color = new Color(1,1,1,1);
			text3.text = "Звук топора, вздымающегося над вами, прозвучал как приговор. Резкая боль и пустота...";
		}
		// German is tested before French, which changes nothing because the blocks are exclusive.
		// For any other lang, Text3 keeps its old text and only the final fade runs.
		if (Inventory.lang == 2){
		text3.text = "You feel someone drags you through the floor. He lift you up and throw somewhere.";
		text3.enabled = true;
			for (float i1 = 1; i1 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i1);
			i1 -= 0.015f;
			}	
			
			
		
			text3.color = new Color(1,1,1,1);
			text3.text = "Your body is numb, you're trying to stay conscious.";
			for (float i2 = 1; i2 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i2);
			i2 -= 0.015f;
			}	
			
			text3.color = new Color(1,1,1,1);
			text3.text = "The sound of an axe blade ,being dragged, wakes you up. You hear a swing. Sharp pain... and silence...";
		}
		if (Inventory.lang == 4){
		text3.text = "Haben Sie das Gefühl, dass jemand zieht man irgendwo und wirft mit Kraft nach oben.";
		text3.enabled = true;
			for (float i1 = 1; i1 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i1);
			i1 -= 0.015f;
			}	
			
			
		
			text3.color = new Color(1,1,1,1);
			text3.text = "Der scharfe Geruch nicht verliert Sie das Bewusstsein, aber öffnen Sie Ihre Augen gibt es keine Kräfte.";
			for (float i2 = 1; i2 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i2);
			i2 -= 0.015f;
			}	
			
			text3.color = new Color(1,1,1,1);
			text3.text = "Der Klang der Axt über Sie türmen, klang wie ein Todesurteil. Sharp Schmerz und Leere...";
		}
		if (Inventory.lang == 3){
		text3.text = "Tu sens quelqu'un te traîner sur le plancher. Il te soulève et te jette quelque part.";
		text3.enabled = true;
			for (float i1 = 1; i1 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i1);
			i1 -= 0.015f;
			}	
			
			
		
			text3.color = new Color(1,1,1,1);
			text3.text = "Ton corps est tout endolori, tu essayes de rester conscient.";
			for (float i2 = 1; i2 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i2);
			i2 -= 0.015f;
			}	
			
			text3.color = new Color(1,1,1,1);
			text3.text = "Le son d'une hache, traînée sur le sol, te réveilles. Tu entends une balançoire. Une douleur aigüe... et le silence...";
		}
		
		yield return new WaitForSeconds(1f);
			// Uses a step of 0.02: 53 passes, about 5.3 s.
			for (float i1 = 1; i1 > -0.05; )
			{
			yield return new WaitForSeconds(0.1f);
			text3.color = new Color(1,1,1,i1);
			i1 -= 0.02f;
			}
		// Set only after the last line has faded; the 10 s wait after it only delays the
		// coroutine's end.
		deadScane2.dead = true;
		yield return new WaitForSeconds(10f);
	
	
	}}
