/*
 * Drives the main menu through the Play base class: each test sends commands to a freshly launched
 * Host and checks the report text, static game flags and stored preferences. The tests cover the
 * language button, the reset that New Game performs, Exit, the external links and the start-up
 * language taken from the LANG environment variable. The last test relaunches on the same
 * preferences file to show that a saved game fixes the language.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests : Play
	{
		[Fact]
		public void LanguageButtonCyclesRelabelsAndIsStored()
		{
			Inventory.lang = 1;
			// Each press advances lang by one and wraps 4 back to 1, so starting from 1 the values
			// run 2, 3, 4, 1. newGame[i] is the label shown for expected[i]; for example, lang 2
			// shows New Game and lang 1 shows the Russian label.
			int[] expected = { 2, 3, 4, 1 };
			string[] newGame = { "New Game", "Nouvelle partie", "Neues Spiel", "Новая игра" };
			for (int i = 0; i < 4; i++)
			{
				string shown = Do("press SettBut");
				Assert.Equal(expected[i], Inventory.lang);
				Assert.Contains("menu: " + newGame[i] + " |", shown);
				Assert.Equal(expected[i], PlayerPrefs.GetInt("lang"));
			}
		}
	
		[Fact]
		public void NewGameClearsTheLastRunAndStartsInTheForest()
		{
			Do("press NewGameBut", "scene Scane10", "tap note", "wait 2", "press MenuBut");
			Assert.True(ListHit.dellist);
			// These flags are set by hand, as a finished run would leave them. The next New Game
			// must reset every one of them and put the note back on Scane10's tap list.
			crestHit.crestInventory = true;
			Inventory.keyinv = true;
			WhiteIn.manchange = 8;
			WhiteIn.kill = true;
			OpenLock.lockTrue = 3;
			string shown = Do("press NewGameBut");
			Assert.Contains("== Scane1 (1)", shown);
			Assert.False(crestHit.crestInventory);
			Assert.False(Inventory.keyinv);
			Assert.Equal(0, WhiteIn.manchange);
			Assert.False(WhiteIn.kill);
			Assert.Equal(0, OpenLock.lockTrue);
			Assert.Contains("tap: hookSpot, note", Do("scene Scane10"));
		}

		[Fact]
		public void ExitPlaysItsSoundAndQuits()
		{
			Assert.Contains("sound: ExitBut", Do("press ExitBut"));
			Assert.True(Game.Quit);
		}

		[Fact]
		public void LinksFollowTheLanguage()
		{
			Do("press Market", "press GameJolt", "press YouTube");
			// OpenedUrls keeps press order, so ^3, ^2 and ^1 are the addresses opened by the
			// Market, GameJolt and YouTube presses.
			Assert.StartsWith("https://play.google.com/store/", Application.OpenedUrls[^3]);
			Assert.StartsWith("http://gamejolt.com/games/", Application.OpenedUrls[^2]);
			Assert.StartsWith("http://www.youtube.com/", Application.OpenedUrls[^1]);
			Assert.Equal("ytb", GameObject.Find("YouTube").GetComponent<UnityEngine.UI.Image>().sprite.name);
			// Three language presses, counted from the start-up language, change both the address
			// and the icon of the third link.
			Do("press SettBut", "press SettBut", "press SettBut", "press YouTube");
			Assert.StartsWith("https://vk.com/", Application.OpenedUrls[^1]);
			Assert.Equal("vk_icon", GameObject.Find("YouTube").GetComponent<UnityEngine.UI.Image>().sprite.name);
		}

		[Fact]
		public void StartUpLanguageComesFromTheSystemUntilAGameIsSaved()
		{
			// LANG is saved here and restored in finally because the start-up language follows it
			// and the later tests run in the same process.
			string lang = Environment.GetEnvironmentVariable("LANG");
			try
			{
				Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
				Assert.Contains("menu: Neues Spiel |", Launch());
				Environment.SetEnvironmentVariable("LANG", "uk_UA.UTF-8");
				Assert.Contains("menu: Новая игра |", Launch());
				// One press switches the Russian label to English, and moving on from Scane1 saves
				// a game. After that the French LANG is ignored, and the menu comes back in
				// English with Continue.
				Do("press SettBut", "press NewGameBut", "scene Scane1", "press 4");
				Environment.SetEnvironmentVariable("LANG", "fr_FR.UTF-8");
				Assert.Contains("menu: New Game | Continue |", Launch());
			}
			finally { Environment.SetEnvironmentVariable("LANG", lang); }
		}
	}
}
