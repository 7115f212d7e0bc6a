using UnityEngine;
using Xunit;

namespace Tests
{
	public class HouseTests : Play
	{
		/// <summary>An item the bag holds because of code outside this commit, in slot 1.</summary>
		static void HoldFirst() { Inventory.InvetoryObjNum = 1; }

		[Fact]
		public void HallMapsOpenAndCloseAndTheBibleGivesTheBullet()
		{
			Do("press NewGameBut");
			// The bible appears once the attic worm is dead, which code outside this commit decides.
			AtticStolbs.WormDead = true;
			Do("scene Scane12", "tap hall", "wait 0.5");
			Assert.True(GameObject.Find("leftMap").GetComponent<SpriteRenderer>().enabled);
			Assert.Contains("buttons: [4] Look right", Do("tap leftMap"));
			Do("tap hallBlur", "wait 0.5");
			Assert.True(GameObject.Find("rightMap").GetComponent<SpriteRenderer>().enabled);
			Do("tap rightMap", "tap bible_1", "tap bib_1");
			Assert.True(GameObject.Find("bullet_saint").GetComponent<SpriteRenderer>().enabled);
			Assert.Contains("sound: bullet_saint", Do("tap bullet_saint"));
			Assert.True(Inventory.gunActive);
		}

		[Fact]
		public void MedkitLockedWithoutItsKeyOpenedWithItAndTheTapeTaken()
		{
			Do("press NewGameBut", "scene Scane12", "tap OpenHealth");
			Assert.Contains("sound: medkit1", Do("tap medkit2"));
			Assert.False(KeyHealth.HealthOpened);
			// The medkit key is found by code outside this commit.
			Inventory.keyHealthInv = true; Inventory.keyHealthNum = 1; HoldFirst();
			Do("press BagBut", "slot 1", "tap medkit2");
			Assert.True(KeyHealth.HealthOpened);
			Assert.Contains("sound: OpenHealth", Do("tap medkit2"));
			// Closed with the coil left inside, the kit leaves nothing to tap in the hall.
			Assert.DoesNotContain("bobina2", Do("tap medkit1"));
			Do("tap OpenHealth", "tap medkit2", "tap bobina2");
			Assert.True(Inventory.bobinaInv);
			Assert.Equal(1, Inventory.bobinaNum);
			// Opened again, the kit is empty.
			Assert.DoesNotContain("bobina2", Do("tap medkit1", "tap OpenHealth", "tap medkit2"));
		}

		[Fact]
		public void HallwayDoorsFollowTheFlagsAndTheDoorbellRings()
		{
			string plain = Do("press NewGameBut", "scene Scane13");
			Assert.DoesNotContain("[7]", plain);
			Assert.DoesNotContain("[9]", plain);
			// The lever, the attic hole and the doorbell are set by code outside this commit.
			ShowJanitor.levertriger = true; AtticHole.gone = true; AtticStolbs.DingDong = true;
			string open = Do("scene Scane12", "scene Scane13");
			Assert.Contains("[7] Attic", open);
			Assert.Contains("[9] Mr Wood's Office", open);
			Assert.Contains("sound: DingSound", Do("wait 3"));
			Assert.Contains("== Scane20 (20)", Do("press 7"));
		}

		[Fact]
		public void DiningJanitorAnd203DoorsOpenOnlyWithTheirKeys()
		{
			Do("press NewGameBut", "scene Scane16", "tap dinnerDoor");
			Assert.False(OpenDinner.openDoorDinner);
			// The keys come from the tank after the tape, and from code outside this commit.
			Inventory.keyDinnerInv = true; Inventory.keyDinnerNum = 1; HoldFirst();
			Assert.Contains("sound: OpenDoor", Do("press BagBut", "slot 1", "tap dinnerDoor"));
			Assert.True(OpenDinner.openDoorDinner);
			Inventory.keyJanitorInv = true; Inventory.keyJanitorNum = 1; HoldFirst();
			Do("scene Scane18", "slot 1", "tap OpenDoor");
			Assert.True(OpenJanitor.openDoorJanitor);
			Inventory.flashlightInv = true; Inventory.flashLightNum = 1; Inventory.keyHoreInv = true; Inventory.keyHoreNum = 2; Inventory.InvetoryObjNum = 2;
			Do("scene Scane19", "slot 2", "tap Open203");
			Assert.True(Open203.openDoor203);
			Assert.Equal(1, Inventory.InvetoryObjNum);
		}

		[Fact]
		public void TapeRecorderPlaysPausesAndResumes()
		{
			Do("press NewGameBut");
			// The tape comes from the medkit, whose key is found by code outside this commit.
			Inventory.bobinaInv = true; Inventory.bobinaNum = 1; HoldFirst();
			Do("scene Scane15", "press BagBut", "slot 1");
			Assert.Contains("sound: bobina1Eng", Do("tap bobinaplayer"));
			Assert.True(PlayBobina.playerPlay && PlayBobina.key2found);
			Do("tap bobinaplayer");
			Assert.True(PlayBobina.playerPause);
			Assert.False(GameObject.Find("bobinaAnim/bobina1Eng").GetComponent<AudioSource>().isPlaying);
			Assert.Contains("sound: bobina1Eng", Do("tap bobinaplayer"));
			Assert.True(PlayBobina.playerPlay);
			Assert.Contains("sound: bobina1Eng", Do("scene Scane15", "tap bobinaplayer"));
			// The second tape, found by code outside this commit, stops the first.
			Inventory.bobinaInv = true; Inventory.bobinaNum = 1; HoldFirst();
			Assert.Contains("sound: bobina2Eng", Do("slot 1", "tap bobinaplayer"));
			Assert.False(GameObject.Find("bobinaAnim/bobina1Eng").GetComponent<AudioSource>().isPlaying);
		}

		[Fact]
		public void SafeDialOpensOnItsCombination()
		{
			Do("press NewGameBut", "scene Scane15", "tap Right");
			for (int i = 0; i < 4; i++) Do("tap triangle");
			Do("tap Right");
			// Turning right past the next position to 2 does not skip a stage.
			for (int i = 0; i < 4; i++) Do("tap Right");
			Assert.Equal(3, OpenLock.openLock);
			for (int i = 0; i < 12; i++) Do("tap triangle");
			Assert.Equal(4, OpenLock.openLock);
			Assert.False(OpenLock.lockOpen);
			// The combination's key word is typed on the typewriter by code outside this commit.
			LookMashinka.keyHandsome = true;
			Do("wait 1");
			Assert.True(OpenLock.lockOpen);
		}

		[Fact]
		public void SafeDialCountsFromItsShownPosition()
		{
			Do("press NewGameBut", "scene Scane15", "tap triangle", "scene Scane15");
			Assert.Equal(-36f, GameObject.Find("dial").transform.eulerAngles.z);
			// The view that resets the dial is shown by code outside this commit.
			var view = GameObject.Find("201").GetComponent<SpriteRenderer>();
			view.enabled = true;
			Do("wait 0.1");
			view.enabled = false;
			Do("tap Right");
			Assert.Equal(1, OpenLock.openLock);
		}

		[Fact]
		public void LockWheelsTurnAndKnowTheirDigit()
		{
			Do("press NewGameBut", "scene Scane15", "tap lockRight/num7");
			Assert.True(Number7.num7Gues);
			Assert.True(GameObject.Find("lockRight/num7/num1").GetComponent<SpriteRenderer>().enabled);
			Do("tap lockRight/num7");
			Assert.False(Number7.num7Gues);
			for (int i = 0; i < 5; i++) Do("tap num8");
			Assert.True(Number8.num8Gues);
		}

		[Fact]
		public void TypewriterKeyTypesI()
		{
			// The typewriter's keys are switched on by code outside this commit.
			TypeWriter.bottoncolOn = true;
			Do("press NewGameBut", "scene Scane15", "wait 0.1", "tap I");
			Assert.Equal("I", LookMashinka.handsome);
		}

		[Fact]
		public void BathroomCurtainHeadTapSodaAndTankKey()
		{
			string open = Do("press NewGameBut", "scene Scane14", "tap open");
			Assert.True(aOpen.shtorOpen);
			Assert.Contains("sound: bathroom2", open);
			Assert.Contains("animation: open shtoraOpen", open);
			// The flashlight, the soda and the scalpel are found by code outside this commit.
			Inventory.flashlightInv = true; Inventory.flashLightNum = 1; Inventory.sodaInv = true; Inventory.sodaNum = 2;
			Inventory.scalpelInv = true; Inventory.scalpelNum = 3; Inventory.InvetoryObjNum = 3;
			Assert.Contains("sound: head", Do("press BagBut", "slot 3", "tap head"));
			Do("slot 3", "tap water", "wait 2");
			Assert.True(Water.water);
			Do("slot 2", "tap water");
			Assert.True(Inventory.sodaWetInv);
			Assert.Contains("sound: tolkan", Do("tap tolkan"));
			// The first tape tells where the tank key is (see the tape recorder's test).
			PlayBobina.key2found = true;
			Do("tap tolkan", "tap keyDinner");
			Assert.True(Inventory.keyDinnerInv);
			Assert.Equal(4, Inventory.keyDinnerNum);
		}

		[Fact]
		public void TapTurnedOnSoonAfterItWasTurnedOffRunsItsWater()
		{
			Do("press NewGameBut", "scene Scane14", "tap water", "wait 2", "tap water", "wait 0.2", "tap water", "wait 2");
			Assert.True(Water.water);
			Assert.True(GameObject.Find("water").GetComponent<Animator>().enabled);
		}

		[Fact]
		public void MopTaken()
		{
			Do("press NewGameBut", "scene Scane16", "tap mop");
			Assert.True(Inventory.svabrInv);
			Assert.Equal(1, Inventory.svabrNum);
		}

		[Fact]
		public void Room203GirlNoteBoxAndGun()
		{
			Do("press NewGameBut", "scene Scane19", "tap girl", "tap close_up_sit");
			Assert.True(LookHore.takeListHore);
			Assert.Contains("text: ", Do("wait 0.5"));
			Do("press SmallDiaryPage(Clone)", "wait 12");
			Assert.False(GameObject.Find("girl").GetComponent<SpriteRenderer>().enabled);
			Assert.DoesNotContain("You load the gun", Do("tap box", "tap love1", "tap love2"));
			// The revolver is found by code outside this commit.
			Inventory.gunInv = true;
			Assert.Contains("You load the gun", Do("tap box", "tap love1", "tap love2"));
			Assert.True(Inventory.gunActive);
		}

		[Fact]
		public void AtticAndBedroomTexts()
		{
			string dark = Do("press NewGameBut", "scene Scane20");
			// The flashlight is found by code outside this commit.
			Inventory.flashLightOn = true;
			Assert.NotEqual(dark, Do("scene Scane20"));
			// The first tape makes the doll appear in the bedroom, in every language.
			Inventory.bobinaKol = 1;
			Assert.Contains("sound: doll", Do("scene Scane15"));
			Assert.True(ShowDoll.dollaud);
		}

		[Fact]
		public void OfficeDeathReturnsToTheMenu()
		{
			Assert.Contains("sound: woods_shot", Do("press NewGameBut", "scene Scane21", "wait 4"));
			Assert.True(ButWoods.lastdeath);
			Assert.Contains("== Menu (0)", Do("wait 40"));
		}

		[Fact]
		public void TheEndShowsTheLastPageInTwoHalvesThenTheCredits()
		{
			Do("press NewGameBut", "scene TheEnd", "wait 23");
			Assert.Contains("text: October 9th 1960", Do("wait 1"));
			string second = Do("press EndDiaryPage(Clone)");
			Assert.Contains("text: I mechanically impaled", second);
			Assert.Contains("sound: 11last", second);
			Assert.True(GameObject.Find("podpis").GetComponent<UnityEngine.UI.Image>().enabled);
			Assert.Contains("text: a game by team support", Do("press EndDiaryPage(Clone)", "wait 3"));
		}

		[Fact]
		public void AmbienceFollowsTheScenes()
		{
			Do("press NewGameBut");
			var forest = GameObject.Find("forest_ambience").GetComponent<AudioSource>();
			var house = GameObject.Find("HouseAmbient").GetComponent<AudioSource>();
			Assert.True(forest.isPlaying);
			Do("scene Scane12");
			Assert.False(forest.isPlaying);
			Assert.True(house.isPlaying);
			Do("scene Scane15");
			Assert.False(house.isPlaying);
			Do("scene TheEnd");
			Assert.True(forest.isPlaying);
		}
	}
}
