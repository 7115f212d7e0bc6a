/*
 * Runs the main menu. On load it keeps the screen awake, stops the house ambience, fits the camera
 * to narrow screens and writes the menu labels in the current language. The button handlers open
 * outside pages, start a new game, continue a saved game, cycle the language or quit. A new game
 * resets the static game-state fields of many other classes to false or 0, then loads the first
 * scene after half a second. Continue works through a broadcast to the control panel.
 * Inventory.lang (1 to 4) and ButPaused.CreateLoad are the shared state that decide the labels,
 * which link opens and whether Continue does anything.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ButMenu : MonoBehaviour {

	void Start () {
	// Stops the device from dimming or locking the screen while the game runs.
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	// GameObject.Find returns null when no active object has this name, so the scene must contain
	// HouseAmbient with an AudioSource or this line throws.
	AudioSource Music = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
	Music.Stop();
	    // The cast to float avoids integer division. A 1024x768 screen gives 1.33, which is below
	    // 1.4, so the orthographic size is raised to 6.5 and more of the scene fits. A 1920x1080
	    // screen gives 1.78 and keeps the camera's own size.
	    if (Screen.width/(float)Screen.height < 1.4f){
	    // The camera is read from this same GameObject, so this script must sit on the camera
	    // object.
	    Camera cam = GetComponent<Camera>();
	    cam.orthographicSize=6.5f;}
	// Sets the labels for the language already in Inventory.lang and greys Continue when no save
	// exists.
	perevod();
	}
	/// <summary>
	/// Market and Donate open the same store page.
	/// </summary>
	public void Market()
	{
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoodsFull");
   	}

	public void Donate()
	{
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObvoVo.TheDarkestWoodsFull");
   	}
	public void GameJolt()
	{
    Application.OpenURL("http://gamejolt.com/games/the-darkest-woods/91188");
   	}
   	/// <summary>
   	/// With lang 1 this opens a social page, and with any lang of 2 or more it opens a video
   	/// search. perevod swaps this button's icon to match.
   	/// </summary>
   	public void YouTube()
	{
	    if(Inventory.lang==1){Application.OpenURL("https://vk.com/studio_example");}
	    if(Inventory.lang>=2){Application.OpenURL("http://www.youtube.com/results?search_query=The+Darkest+Woods");}
   		 
  	}
  	/// <summary>
  	/// Waits half a second before loading Scane1, so the Black broadcast and click sound from
  	/// StartBut play first. The scene name must be in the build settings.
  	/// </summary>
  	IEnumerator Wood()
	{
 	 yield return new WaitForSeconds(0.5f);
	 SceneManager.LoadScene("Scane1");
	}
	/// <summary>
	/// Same wait-then-load pattern for scene Scane12.
	/// </summary>
	IEnumerator House()
	{
 	 yield return new WaitForSeconds(0.5f);
	 SceneManager.LoadScene("Scane12");
	}
	/// <summary>
	/// Sends Black to Fon and its children, waits half a second, then asks every component under
	/// ContrlPanel to run loadPosition. DontRequireReceiver keeps either broadcast from erroring
	/// when no child handles it.
	/// </summary>
	IEnumerator Load()
	{
	 GameObject.Find("Fon").BroadcastMessage ("Black",SendMessageOptions.DontRequireReceiver);
 	 yield return new WaitForSeconds(0.5f);
	   	GameObject.Find("ContrlPanel").BroadcastMessage ("loadPosition",SendMessageOptions.DontRequireReceiver);
	}
    /// <summary>
    /// Static fields keep their values across scene loads, so a new game has to reset each one
    /// here. Any flag or counter left out of this list keeps its value from the previous run.
    /// Booleans go to false and numbers to 0 before the scene change is queued.
    /// </summary>
    public void StartBut()
    {
	    GameObject.Find("Fon").BroadcastMessage ("Black",SendMessageOptions.DontRequireReceiver);
	    AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
	    sound.Play();
	    Inventory.flashLightOn=false;
		aOpen.seeHead=false;	
		ShowJanitor.levertriger=false;
		LookMashinka.keyKonami=false;
		LookHore.takeListHore=false;
		Inventory.keyWoods=false;
		AtticStolbs.WormDead=false;
		Inventory.gunActive=false;
		AtticStolbs.DingDong=false;
		runMan.runManDead=false;
		Woods.showBut=false;
		runMan.WoodsDoorOpen=false;
		ShowJanitor.LeverOpen=false;
		BathroomGhost.OpenBathroom=false;
		Water.water=false;
		Inventory.sodaInv=false;
		ButHallway.opendoorHallway=false;
		AtticHole.gone=false;
		Inventory.sodaWetInv=false;
		Inventory.axeInv=false;
		Inventory.keyHoreInv=false;
		LocketJanitor.janitorLock1=false;
		LocketJanitor.janitorLock2=false;
		LocketJanitor.janitorLock3=false;
		LocketJanitor.janitorLockOpen=false;
		AtticStolbs.WormScreamer=false;
		Open203.openDoor203=false;
		LookMashinka.keyHandsome=false;
		UnderBed.darkroom=false;
		DarkScreamer.svettriger=false;
		Inventory.keyJanitorInv=false;
		Inventory.gunInv=false;
		DarkScreamer.offscreamer=false;
		OpenLock.lockOpen=false;
		OpenJanitor.openDoorJanitor=false;
		PlayBobina.key5found=false;
		ShowJanitor.hattriger=false;
		ShowDoll.dollaud=false;
		OpenHealth.bobinaHealthDel=false;
		Inventory.flashlightInv=false;
		DarkScreamer.screamerDarkStart=false;
		UnderBed.darkroom=false;
		Phone.openPicMan=false;
		KeyHealth.HealthOpened=false;
		ButHall.right=false;
		cartinaPush.cartdown=false;
		PushStomat.ManOpen=false;
		PlayBobina.key3found=false;
		PlayBobina.key4found=false;
		OpenDinner.openDoorDinner=false;
		HeartSound.heartSound=false;
		Inventory.svabrInv=false;
        Inventory.keyDinnerInv=false;
		PlayBobina.key2found=false;
		ButDiary.diary3=false;		
 		ButDiary.diary2=false;
		ButDiary.diary1=false;
		Inventory.keyHealthInv=false;
		ManFall.manfall=false;
		Number1.num1Gues=false;
		Number2.num2Gues=false;
		Number3.num3Gues=false;
		Number4.num4Gues=false;
		Number5.num5Gues=false;
		Number6.num6Gues=false;
		Number7.num7Gues=false;
		Number8.num8Gues=false;
		chemodan.Lock1Open=false;
		chemodan.Lock2Open=false;
		PlayBobina.playerPlay=false;
		PlayBobina.playerPause=false;
		aOpen.shtorOpen=false;
		CrestDrop.crestDrop=false;
		Inventory.bobinaInv=false;
		Inventory.scalpelInv=false;

		ManHall.manTriger=false;
		OpenDoor.rightbutclose=false;
     	Inventory.diaryinv=false;
	    crestHit.crestInventory=false;
		Inventory.keyinv=false;
		Inventory.combinv=false;
		HookHit.hook2=false;
		HookHit.hook3=false;
		HangHit.hang3=false;
		HangHit.hang2=false;
		Inventory.dollInventory=false;
		Inventory.putingDoll=false;
		Inventory.showInventory=false;
		HangHit.hangInventory=false;
		HookHit.hookInventory=false;
		Inventory.buttonInv1=false;
		Inventory.buttonInv2=false;
		Inventory.buttonInv3=false;
		Inventory.buttonInv4=false;
		Inventory.buttonInv5=false;
		Inventory.buttonInv6=false;
		Inventory.inv1=false;
		Inventory.inv2=false;
		Inventory.inv3=false;
		crestcoliderman.mangone=false;
		Inventory.hangtriger=false;
		Inventory.hooktriger=false;
		Inventory.pianotriger=false;
		Inventory.pianotriger2=false;
		Inventory.mandead=false;
		Inventory.crestinv=false;
		Inventory.dollinv=false;
		CrestHitColider.scane2text=false;
		crestHit.soundCry2=false;
		crestHit.textBaby=false;
		CrestHitColider.scane3text=false;
		PuttingDoll.puttingDollText=false;
		OpenDoor.textLock=false;
		WhiteIn.killtext=false;
		WhiteIn.kill=false;
		ListHit.dellist=false;
		ButHall.ambiencOn=false;
		crestHit.crestVisible=false;
		crestHit.girlVisible=false;
		crestHit.trigerCrest1=false;
		CrestHitColider.crestTriger2=false;
		CrestHitColider.colidervkl=false;
		soundCry.vklSound=false;
		HandShow.handshow=false;
		ButHall.manHallGone=false;	
		// Counters, text step indexes and numeric progress values follow, all reset to 0.
		HeartSound.showTextTutorial=0;
		Inventory.keyHealthNum=0;
		Inventory.InvetoryObjNum=0;
		TextWoods.WoodsText=0;
		Inventory.keyWoodsNum=0;
		ShowJanitor.numPoster=0;
		Inventory.sodaNum=0;
		Inventory.axeNum=0;
		Inventory.keyHoreNum=0;
		Inventory.gunNum=0;
		Inventory.flashLightNum=0;
		Inventory.keyJanitorNum=0;
		OpenLock.openLock=0;
		OpenLock.lockTrue=0;
		Inventory.bobinaKol=0;
		TextHallway.hallwayText=0;
		Inventory.svabrNum=0;
	    Inventory.diaryNum=0;	
	    Inventory.keyDinnerNum=0;
		Number1.num1=0;
		Number2.num2=0;
		Number3.num3=0;
		Number4.num4=0;
		Number5.num5=0;
		Number6.num6=0;
		Number7.num7=0;
		Number8.num8=0;
 		Inventory.scalpelNum=0; 
		Inventory.bobinaNum=0;
		Inventory.levelnumber=0;
		Inventory.wellscreamer=0;
		WhiteIn.manchange=0;
 		ButLeftHouse.firstLook=0;	
		ButHall.hallText=0;
		ListColid.listText=0;
	    // Started by name, so the string must stay equal to the coroutine's method name Wood.
	    StartCoroutine("Wood"); 
	   }
    /// <summary>
    /// Continue only loads when ButPaused.CreateLoad is true. Otherwise the No object's sound plays
    /// and nothing else happens.
    /// </summary>
    public void ContBut()
    {
     	 if(ButPaused.CreateLoad){	    
	    AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
	    sound.Play();
	       StartCoroutine("Load"); }
   	    if(ButPaused.CreateLoad==false){
	 	AudioSource sound = GameObject.Find("No").GetComponent<AudioSource>();
	    sound.Play();}
   }
   	/// <summary>
   	/// Rewrites the menu labels for lang 1 to 4, and any other value leaves the scene's labels
   	/// unchanged. In every language Continue is white when a save exists and 0.8 grey otherwise.
   	/// The outside-link button gets the vk_icon sprite for lang 1 and ytb for the others, both
   	/// loaded from a Resources folder.
   	/// </summary>
   	void perevod()
	{
	    if(Inventory.lang==1){
		if(ButPaused.CreateLoad==true){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Продолжить"; ContinText.color = new Color(1f,1f,1f,1f);}
		if(ButPaused.CreateLoad==false){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Продолжить"; ContinText.color = new Color(0.8f,0.8f,0.8f,1f);}						      	
		Text SettText = GameObject.Find("SettingsText").GetComponent<Text>(); SettText.text = "Язык";
 		Image youtube = GameObject.Find("YouTube").GetComponent<Image>(); youtube.sprite=Resources.Load<Sprite>("vk_icon");
        Text ExitText = GameObject.Find("ExitText").GetComponent<Text>(); ExitText.text = "Выход";
		Text NewGameText = GameObject.Find("NewGameText").GetComponent<Text>(); NewGameText.text = "Новая игра";
         }
	   if(Inventory.lang==2){
		if(ButPaused.CreateLoad==true){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Continue"; ContinText.color = new Color(1f,1f,1f,1f);}
		if(ButPaused.CreateLoad==false){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Continue"; ContinText.color = new Color(0.8f,0.8f,0.8f,1f);}						      	
		Text SettText = GameObject.Find("SettingsText").GetComponent<Text>(); SettText.text = "Language";
 		Image youtube = GameObject.Find("YouTube").GetComponent<Image>(); youtube.sprite=Resources.Load<Sprite>("ytb");
        Text ExitText = GameObject.Find("ExitText").GetComponent<Text>(); ExitText.text = "Exit";
		Text NewGameText = GameObject.Find("NewGameText").GetComponent<Text>(); NewGameText.text = "New Game";
         }
		if(Inventory.lang==3){
		if(ButPaused.CreateLoad==true){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Continuer"; ContinText.color = new Color(1f,1f,1f,1f);}
		if(ButPaused.CreateLoad==false){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Continuer"; ContinText.color = new Color(0.8f,0.8f,0.8f,1f);}						      	
		Text SettText = GameObject.Find("SettingsText").GetComponent<Text>(); SettText.text = "Langage ";
 		Image youtube = GameObject.Find("YouTube").GetComponent<Image>(); youtube.sprite=Resources.Load<Sprite>("ytb");
        Text ExitText = GameObject.Find("ExitText").GetComponent<Text>(); ExitText.text = "Quitter";
		Text NewGameText = GameObject.Find("NewGameText").GetComponent<Text>(); NewGameText.text = "Nouvelle partie";
         }
		 if(Inventory.lang==4){
		if(ButPaused.CreateLoad==true){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Fortsetzen"; ContinText.color = new Color(1f,1f,1f,1f);}
		if(ButPaused.CreateLoad==false){Text ContinText = GameObject.Find("ContinText").GetComponent<Text>(); ContinText.text = "Fortsetzen"; ContinText.color = new Color(0.8f,0.8f,0.8f,1f);}						      	
		Text SettText = GameObject.Find("SettingsText").GetComponent<Text>(); SettText.text = "Sprache";
 		Image youtube = GameObject.Find("YouTube").GetComponent<Image>(); youtube.sprite=Resources.Load<Sprite>("ytb");
        Text ExitText = GameObject.Find("ExitText").GetComponent<Text>(); ExitText.text = "Ausgang";
		Text NewGameText = GameObject.Find("NewGameText").GetComponent<Text>(); NewGameText.text = "Neues Spiel";
         }
	}
   	/// <summary>
   	/// Cycles the language 1, 2, 3, 4, then back to 1, so 4 becomes 1 and 2 becomes 3. The value is
   	/// stored under the PlayerPrefs key lang so it lasts across restarts, and the menu is
   	/// relabelled at once.
   	/// </summary>
   	public void SettBut()
    {
 	    AudioSource sound = GameObject.Find("NewGameBut").GetComponent<AudioSource>();
	    sound.Play();
 		if(Inventory.lang==4){Inventory.lang=1;}
	    else{Inventory.lang+=1;}
		PlayerPrefs.SetInt("lang",Inventory.lang);
		perevod();
   }
   	public void WxitBut()
    {
	    AudioSource sound = GameObject.Find("ExitBut").GetComponent<AudioSource>();
	    sound.Play();
	    // Application.Quit has no effect when running in the editor.
	    Application.Quit();
   }


}
