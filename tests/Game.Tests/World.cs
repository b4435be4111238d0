// Each test starts the game's world anew: an empty PlayerPrefs file and expansion folder of its
// own, the host's scenes registered, and the engine's output kept for the test to read.
using System;
using System.Collections.Generic;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public abstract class World : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		protected readonly List<string> output = new List<string>();

		protected World()
		{
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(folder, "prefs.txt"));
			Environment.SetEnvironmentVariable("OBB_PATH", Path.Combine(folder, "obb"));
			Engine.Reset();
			Engine.output = output.Add;
			Scenes.Register();
		}

		/// <summary>Opens a scene as the host does at its start: built, then one frame.</summary>
		protected void Open(string scene)
		{
			Engine.LoadNow(scene);
			Engine.Step();
		}

		/// <summary>Host commands, as a player types them.</summary>
		protected void Run(params string[] commands)
		{
			foreach (string c in commands) { Commands.Run(c); }
		}

		/// <summary>Frames until the condition holds, at most that many seconds.</summary>
		protected void Until(Func<bool> done, float seconds)
		{
			for (int i = 0; i < seconds * 30 && !done(); i++) { Run("wait 0.03"); }
		}
		protected static string Show(string prefix) { return iGUI.iGUIRoot.Show(prefix); }

		/// <summary>A saved slot 1 of that class, started through the scene change into its map.</summary>
		protected void Play(int select = 2, string scene = "_map_1", string basyo = "Bind")
		{
			PlayerPrefs.SetInt("indexRootNo", 1);
			PlayerPrefs.SetString("Enable Load[1]", "True");
			PlayerPrefs.SetInt("pSelect[1]", select);
			PlayerPrefs.SetString("pName[1]", "Hero");
			PlayerPrefs.SetString("Basyo[1]", basyo);
			PlayerPrefs.SetString("SceneName[1]", scene);
			PlayerPrefs.SetString("LoadScene", scene);
			Open("ChangeScene");
			Run("wait 3");
		}

		/// <summary>Saves an item in slot 1's bag or quest list ("Bag" or "Quest"), before Play.</summary>
		protected static void Hold(string list, int slot, int id, int amount = 1)
		{
			PlayerPrefs.SetInt(list + "_Item_ID[1][" + slot + "]", id);
			PlayerPrefs.SetInt(list + "_Item_Amount[1][" + slot + "]", amount);
		}

		protected static GameObject Hero { get { return GameObject.FindWithTag("Player"); } }

		protected static GUI_Menu Menu { get { return GameObject.FindWithTag("GUI").GetComponent<GUI_Menu>(); } }

		public void Dispose()
		{
			Engine.Reset();
			Directory.Delete(folder, true);
		}
	}
}
