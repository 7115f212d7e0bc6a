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
	}
}
