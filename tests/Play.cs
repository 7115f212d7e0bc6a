using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>A fresh launch of the game on a new preferences file, driven by the example's commands.</summary>
	public abstract class Play : IDisposable
	{
		protected readonly string Prefs = Path.GetTempFileName();
		protected Host Game;

		protected Play() { Launch(); }

		/// <summary>Starts the game again at the main menu, keeping the preferences file.</summary>
		protected string Launch(int width = 1280, int height = 720)
		{
			Game = new Host(Prefs, width, height);
			return Game.Report();
		}

		protected string Do(params string[] commands)
		{
			string last = null;
			foreach (string c in commands)
			{
				last = Game.Do(c);
				Assert.StartsWith("==", last);
				Assert.DoesNotContain("error:", last);
			}
			return last;
		}

		public void Dispose() { File.Delete(Prefs); }
	}
}
