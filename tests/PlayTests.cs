/*
 * Play-through tests of scene moves on two screen shapes, the intro, saving and continuing, the
 * hall, the diary, paid hints and bag selection. Each test drives a fresh launch with command
 * strings. Assertions read the returned report, static game flags, scene objects found by name and
 * the stored preferences.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Tests
{
	public class PlayTests : Play
	{
		/// <summary>
		/// Runs once per screen shape and checks the orthographic camera size each shape gets:
		/// 1280x720 gives 5 and 1024x768 gives 6.5.
		/// </summary>
		[Theory]
		[InlineData(1280, 720, 5f)]
		[InlineData(1024, 768, 6.5f)]
		public void PanelButtonsMoveBetweenScenesOnBothScreenShapes(int width, int height, float cameraSize)
		{
			// The preference is written before the relaunch, so the new Host starts with it.
			PlayerPrefs.SetString("heartSound", "true");
			Launch(width, height);
			string fork = Do("press NewGameBut");
			Assert.Contains("buttons: [3] Go Left  [4] Go Right  [8] Go Forth", fork);
			string shed = Do("press 4");
			Assert.Contains("== Scane2 (2)", shed);
			Assert.Equal(cameraSize, Camera.main.orthographicSize);
			Assert.Contains("[4] Into the shed", shed);
			// The saved position is the name of the scene just entered, which Continue later
			// loads.
			Assert.Equal("Scane2", PlayerPrefs.GetString("position"));
		}

		[Fact]
		public void OpeningTheBagEndsTheIntro()
		{
			// At 5.5 seconds the camera's sound is partway through its volume change, so its
			// volume sits strictly between the two ends of the range.
			Do("press NewGameBut", "wait 5.5");
			Assert.InRange(Camera.main.GetComponent<AudioSource>().volume, 0.1f, 0.9f);
			Do("wait 0.5");
			Assert.Equal(1, HeartSound.showTextTutorial);
			Assert.True(GameObject.Find("arr1").GetComponent<SpriteRenderer>().enabled);
			// Opening the bag jumps the tutorial from stage 1 to 6 and hides the arrow, and the
			// panel buttons still show.
			string shown = Do("press BagBut");
			Assert.Equal(6, HeartSound.showTextTutorial);
			Assert.False(GameObject.Find("arr1").GetComponent<SpriteRenderer>().enabled);
			Assert.Contains("buttons: [3] Go Left  [4] Go Right  [8] Go Forth", shown);
		}

		[Fact]
		public void ContinueLoadsTheSavedPositionAfterARestartAndRefusesWithoutOne()
		{
			// With no saved position, Continue plays the refusal sound and the game stays in the
			// menu.
			string refused = Do("press ContBut");
			Assert.Contains("sound: No", refused);
			Assert.Contains("== Menu (0)", refused);
			// Press 3 from Scane1 enters Scane5 and saves it. Launch keeps the preferences file,
			// so the new menu offers Continue and Continue resumes at Scane5.
			Do("press NewGameBut", "scene Scane1", "press 3");
			string menu = Launch();
			Assert.Contains("menu: New Game | Continue |", menu);
			string resumed = Do("press ContBut");
			Assert.Contains("== Scane5 (5)", resumed);
		}

		[Fact]
		public void HallLooksRightWithTheRunningFigureThenLeft()
		{
			Do("press NewGameBut", "scene Scane12");
			// Looking right pans the view for two seconds, plays the figure's sound and sets
			// ButHall.right. Looking left clears the flag and shows the door's text.
			string right = Do("press 4", "wait 2");
			Assert.True(ButHall.right);
			Assert.Contains("a figure that rushes upstairs", right);
			Assert.Contains("buttons: [3] Look left  [4] Go Upstairs", right);
			Assert.Contains("sound: figure", right);
			string left = Do("press 3", "wait 2");
			Assert.False(ButHall.right);
			Assert.Contains("You see a barricaded door.", left);
			Assert.Contains("buttons: [4] Look right", left);
			// Pressed again while the view pans, look right still pans and loads no scene.
			Assert.Contains("== Scane12 (12)", Do("press 4", "press 4"));
		}

		[Fact]
		public void DiaryOpensFromTheBagAndLeadsBack()
		{
			// Taking the hall's page and closing it makes slot 6 open the Diary scene, where the
			// page can be reopened. Back returns to the scene the diary was opened from and clears
			// openDiary.
			Do("press NewGameBut", "scene Scane12", "tap list", "press DiaryPage(Clone)", "press BagBut");
			string diary = Do("slot 6");
			Assert.Contains("== Diary (24)", diary);
			Assert.Contains("list", diary);
			Assert.Contains("text: 3rd of October 1955", Do("press list"));
			Do("press DiaryPage(Clone)");
			string back = Do("press Back");
			Assert.Contains("== Scane12 (12)", back);
			Assert.False(ButDiary.openDiary);
		}

		[Fact]
		public void HintAfterAFinishedAdAndRefusalAfterASkippedOne()
		{
			Do("press NewGameBut", "scene Scane1");
			// The hint text depends on progress: first the pram, then the hook after the man is
			// banished, then the note once the girl's page is read and the bathroom is open.
			Assert.Contains("text: I guess crucifix doesn't belong in a pram.", Do("press HelpBut"));
			Do("press HelpPanel(Clone)", "scene Scane4", "tap pram", "scene Scane7", "press BagBut", "slot 1", "tap man");
			Assert.Contains("text: I wonder what will happen if you attach hook to a rope.", Do("press HelpBut"));
			Do("press HelpPanel(Clone)", "scene Scane19", "tap girl", "tap close_up_sit", "press SmallDiaryPage(Clone)");
			// The bathroom is opened by code outside this commit; no poster is found yet.
			BathroomGhost.OpenBathroom = true;
			Assert.Contains("text: That strange womans note mentioned a whore of Babylon", Do("press HelpBut"));
			Do("press HelpPanel(Clone)");
			// Earlier hints ran with the ad shown to the end. With a skipped result, the next
			// press shows a refusal message instead of a hint.
			Advertisement.Result = ShowResult.Skipped;
			Assert.Contains("text: Чтобы получить подсказку", Do("press HelpBut"));
		}

		[Fact]
		public void BagShowsItemsBySlotAndSelectsOneAtATime()
		{
			string bag = Do("press NewGameBut", "scene Scane5", "tap dollColider", "scene Scane4", "tap pram", "press BagBut");
			Assert.Contains("bag: [1] doll  [2] crest", bag);
			// Selection follows the first pick: with the doll marked, slot 2 changes nothing, slot
			// 1 clears the mark, and only then can slot 2 mark the crest.
			Assert.Contains("bag: [1] doll*  [2] crest", Do("slot 1"));
			Assert.Contains("bag: [1] doll*  [2] crest", Do("slot 2"));
			Assert.Contains("bag: [1] doll  [2] crest", Do("slot 1"));
			Assert.Contains("bag: [1] doll  [2] crest*", Do("slot 2"));
		}
	}
}
