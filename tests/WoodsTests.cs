/*
 * Tests of the forest scenes before the house: screamers that kill and return to the menu, the
 * crucifix, doll, note, hook and rope pickups, the well and the basement. Two helpers build a
 * shared path. HookAndRopeTaken leaves the crest, hook and rope in the open bag, and
 * TieThemAndTakeTheWellKey ties the hook and rope together and uses them to take the well's key.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class WoodsTests : Play
	{
		[Fact]
		public void ShedWomanScreamerKillsAndTheMenuFollows()
		{
			// The screamer hides the panel buttons, plays its sound, runs the woman's animation
			// and sets dead. Four seconds later the game is back in the menu with dead cleared.
			string screamer = Do("press NewGameBut", "scene Scane3", "tap girl", "wait 1.5");
			Assert.DoesNotContain("buttons:", screamer);
			Assert.Contains("sound: woman_screamer", screamer);
			Assert.True(GameObject.Find("womanAnim").GetComponent<Animator>().enabled);
			Assert.True(deadScane2.dead);
			Assert.Contains("== Menu (0)", Do("wait 4"));
			Assert.False(deadScane2.dead);
		}

		[Fact]
		public void CrucifixTakenFromThePramAndPutBack()
		{
			Assert.Contains("You took a rusted crucifix", Do("press NewGameBut", "scene Scane4", "tap pram"));
			Assert.True(crestHit.crestInventory);
			Do("press BagBut", "slot 1");
			// The crucifix selected in slot 1 is put back by tapping the collider the pram spawns.
			// A second later the pram is on the tap list again.
			Assert.Contains("placing a crucifix back", Do("tap CrestColider1(Clone)"));
			Assert.False(crestHit.crestInventory);
			Assert.Contains("tap: pram", Do("wait 1"));
		}

		[Fact]
		public void DollTakenAtTheWellAndPlacedInThePram()
		{
			Do("press NewGameBut", "scene Scane5");
			Assert.Contains("You pick up a mutilated doll.", Do("tap dollColider"));
			Do("scene Scane4", "tap pram", "press BagBut", "slot 1");
			// Placing the doll sets putingDoll, takes the doll out of the bag, shows the object
			// tagged Doll and removes baby_crying from the scene.
			Do("tap DollColider1(Clone)", "wait 1");
			Assert.True(Inventory.putingDoll);
			Assert.False(Inventory.dollInventory);
			Assert.True(GameObject.FindWithTag("Doll").GetComponent<SpriteRenderer>().enabled);
			Assert.Null(GameObject.Find("baby_crying"));
		}

		[Fact]
		public void ForestManHailedFlashesIntoTheScreamer()
		{
			// Hailing the man with press 3 instead of using the crucifix leads, after four
			// seconds, to manchange 4 and death.
			Do("press NewGameBut", "scene Scane7", "press 3", "wait 4");
			Assert.Equal(4, WhiteIn.manchange);
			Assert.True(deadScane2.dead);
		}

		[Fact]
		public void ForestManBanishedWithTheCrucifix()
		{
			Do("press NewGameBut", "scene Scane4", "tap pram", "scene Scane7", "press BagBut", "slot 1");
			// With the crucifix selected, tapping the man banishes him and adds Go Forth, which
			// leads to Scane8 once three seconds have passed.
			string gone = Do("tap man");
			Assert.True(crestcoliderman.mangone);
			Assert.Contains("[3] Go Forth", gone);
			Assert.Contains("== Scane8 (8)", Do("wait 3", "press 3"));
		}

		[Fact]
		public void NoteHookAndRopePickedUp()
		{
			// The note is taken after two seconds. The page, the hook spot and the hanged rope
			// then fill the bag in the order taken, hook in slot 1 and rope in slot 2.
			Do("press NewGameBut", "scene Scane10", "tap note", "wait 2");
			Assert.True(ListHit.dellist);
			Do("tap page", "tap hookSpot", "scene Scane9");
			Assert.Contains("bag", Do("tap hanged", "press BagBut"));
			Assert.True(HookHit.hookInventory && HookHit.hook2);
			Assert.True(HangHit.hangInventory && HangHit.hang3);
			Assert.Contains("bag: [1] hook  [2] hang", Do("wait 1"));
		}

		[Fact]
		public void ReachingTwiceIntoTheWellDrowns()
		{
			// The hand appears after five seconds. The first reach only sets wellscreamer to 1;
			// the second, followed by two seconds, drowns.
			string hand = Do("press NewGameBut", "scene Scane6", "wait 5");
			Assert.Contains("buttons: [3] Reach the key  [4] Move away", hand);
			Do("press 3");
			Assert.Equal(1, Inventory.wellscreamer);
			Do("press 3", "wait 2");
			Assert.True(deadScane2.dead);
			Assert.True(GameObject.Find("drown").GetComponent<SpriteRenderer>().enabled);
		}

		/// <summary>A new game with the doll in the pram, the crucifix, the hook and the rope in the open bag.</summary>
		void HookAndRopeTaken()
		{
			// The doll goes into the pram from slot 1, so the crucifix moves up to slot 1 and the
			// hook and rope take slots 2 and 3.
			Do("press NewGameBut", "scene Scane5", "tap dollColider", "scene Scane4", "tap pram", "press BagBut", "slot 1", "tap DollColider1(Clone)",
				"scene Scane10", "tap hookSpot", "scene Scane9", "tap hanged");
		}

		/// <summary>Hook and rope, just taken, tied in the bag, then the well's key taken with them.</summary>
		void TieThemAndTakeTheWellKey()
		{
			// With the hook selected, tapping the rope's slot merges the two into one tied item in
			// slot 2. The well's hand needs five seconds to appear before that item can be used on
			// it.
			Assert.Contains("bag: [1] crest  [2] hook*  [3] hang", Do("slot 2"));
			Assert.Contains("bag: [1] crest  [2] hookAndHang", Do("slot 3"));
			Do("scene Scane6", "wait 5", "slot 2", "tap hand");
		}

		[Fact]
		public void WellKeyTakenWithHookAndRope()
		{
			HookAndRopeTaken();
			TieThemAndTakeTheWellKey();
			// Taking the key uses up the tied item, so combinv is false and the key takes slot 2.
			Assert.True(Inventory.keyinv);
			Assert.False(Inventory.combinv);
			Assert.Contains("bag: [1] crest  [2] key", Do("wait 1"));
		}

		[Fact]
		public void CrucifixDroppedIntoTheWellAndTakenBack()
		{
			HookAndRopeTaken();
			string dropped = Do("scene Scane6", "wait 5", "slot 1", "tap 6");
			// Dropping the crucifix must play its sound exactly once, so a single match is
			// asserted rather than Contains.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(dropped, "sound: curf"));
			Assert.True(CrestDrop.crestDrop);
			Assert.False(crestHit.crestInventory);
			// The tap on the hook's slot that ties them also selects the tied item there.
			Assert.Contains("bag: [1] hookAndHang*", Do("wait 1", "slot 2", "slot 1"));
			// Tapping the dropped crucifix returns it to the bag and clears crestDrop.
			Do("tap curf");
			Assert.True(crestHit.crestInventory);
			Assert.False(CrestDrop.crestDrop);
		}

		[Fact]
		public void FrontDoorKnocks()
		{
			Assert.Contains("sound: door", Do("press NewGameBut", "scene Scane8", "tap door"));
		}

		[Fact]
		public void BasementLockRefusesWithoutTheKeyAndOpensWithIt()
		{
			HookAndRopeTaken();
			// Without the key, the cellar plays its locked sound and sets textLock.
			Assert.Contains("sound: cellar", Do("tap cellar"));
			Assert.True(OpenDoor.textLock);
			TieThemAndTakeTheWellKey();
			// The key in slot 2 opens the cellar. The opening hides the buttons and loads
			// ScaneTrue three seconds later.
			Do("scene Scane9", "slot 2");
			string opened = Do("tap cellar");
			Assert.Contains("sound: OpenDoorSound", opened);
			Assert.DoesNotContain("buttons:", opened);
			Assert.Contains("== ScaneTrue (22)", Do("wait 3"));
		}

		[Fact]
		public void BasementDoorsStuckThenTheManApproachesDiesByTheCrucifixAndThePosterLeadsOn()
		{
			// The crucifix from the pram is selected before entering. Press 3 brings the man, who
			// stands at manchange 1 after eight seconds. The crucifix hit moves manchange to 8
			// after four more seconds, and the revealed poster adds Go Forth to Scane12.
			Do("press NewGameBut", "scene Scane4", "tap pram", "scene ScaneTrue", "press BagBut", "slot 1");
			Assert.Contains("sound: man", Do("press 3"));
			Do("wait 8");
			Assert.Equal(1, WhiteIn.manchange);
			Assert.Contains("You take out an old crucifix and hit a man with it.", Do("tap man"));
			Do("wait 4");
			Assert.Equal(8, WhiteIn.manchange);
			Do("tap posterOn");
			Assert.True(GameObject.Find("poster").GetComponent<SpriteRenderer>().enabled);
			Assert.Contains("[4] Go Forth", Do("tap poster"));
			Assert.Contains("== Scane12 (12)", Do("press 4"));
		}
	}
}
