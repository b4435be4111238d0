// The scenes of the game, built in code in place of Unity's scene files: each holds the objects
// its scripts look up, with their tags and inspector values.
using System.Linq;
using iGUI;
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		/// <summary>Registers every scene with the engine by name.</summary>
		public static void Register()
		{
			Engine.RegisterScene("Start", Start);
			Engine.RegisterScene("TitleScene", TitleScene);
			Engine.RegisterScene("SelectSave", SelectSave);
			Engine.RegisterScene("CharacterCreation", CharacterCreation);
			Engine.RegisterScene("Kamisibai", Kamisibai);
			Engine.RegisterScene("ChangeScene", ChangeScene);
			Field.Register();
		}

		// What the title-side screens leave behind when they go: the screen's music.
		static void Finish()
		{
			var music = new GameObject("Music") { tag = "Finish" };
			music.AddComponent<AudioSource>();
		}

		/// <summary>
		/// An iGUI screen: the root and its code component, woken together as a loaded scene's are,
		/// so that the root lays the elements out before the code's Awake uses them.
		/// </summary>
		public static GameObject Screen<T>() where T : MonoBehaviour
		{
			var root = new GameObject("iGUI") { tag = "iGUI" };
			root.SetActive(false);
			root.AddComponent<iGUIRoot>();
			root.AddComponent<T>();
			root.SetActive(true);
			return root;
		}

		/// <summary>
		/// A screen's layout data, as the iGUI editor saves it: the elements that start hidden, and
		/// each window with the elements it holds (the window's name first; a name ending in * stands
		/// for all names that begin so; a later window takes an element from an earlier one).
		/// </summary>
		public static void Layout(GameObject screen, string[] hidden, params string[][] windows)
		{
			iGUIElement[] all = screen.GetComponentsInChildren<iGUIElement>();
			foreach (string[] window in windows) {
				iGUIElement holder = all.First(e => e.name == window[0]);
				foreach (iGUIElement e in all) {
					if (e != holder && window.Skip(1).Any(n => n.EndsWith("*") ? e.name.StartsWith(n.TrimEnd('*')) : e.name == n)) { e.container = holder; }
				}
			}
			foreach (iGUIElement e in all) {
				if (hidden.Contains(e.name)) { e.enabled = false; }
			}
		}

		// The splash screen.
		public static void Start()
		{
			Screen<iGUICode_Start>();
		}

		// The title screen's own script is not in this code: the scene holds the blinking text.
		public static void TitleScene()
		{
			var title = new GameObject("Title");
			title.AddComponent<GUITexture>();
			title.AddComponent<AlphaText>().speedFade = 2f;
		}

		// The save slots: the screen, the class portraits and the music.
		public static void SelectSave()
		{
			Inspector.Pictures(new GameObject("PlayerPics").AddComponent<PlayerPics>());
			Finish();
			// The slots' labels show once their slot is found saved; the delete question holds its buttons.
			Layout(Screen<iGUICode_SelectSave>(), new[] { "Label1", "Label2", "Label3", "Label4", "Label5", "Label6" },
				new[] { "AskDel", "LabelAsk", "OKButton", "NGButton" });
		}

		/// <summary>The class codes in class order (pSelect), as the screens name them.</summary>
		public static readonly string[] classCodes = { "WAR", "ASN", "CLR", "NEC", "WIZ", "WLK", "DRU", "SHM", "PAL", "DK" };

		// Character creation: the screen, the music, and the class preview on the Player-tagged
		// object: one model per class, each with a "Man" and a "Woman" body.
		public static void CharacterCreation()
		{
			var preview = new GameObject("Preview") { tag = "Player" };
			preview.SetActive(false);
			var select = preview.AddComponent<SelectCharacter>();
			select.sfxButton = new AudioClip { name = "sfxButton" };
			select.hero = new GameObject[classCodes.Length];
			for (int i = 0; i < classCodes.Length; i++) {
				select.hero[i] = new GameObject(classCodes[i]);
				select.hero[i].transform.parent = preview.transform;
				new GameObject("Man").transform.parent = select.hero[i].transform;
				new GameObject("Woman").transform.parent = select.hero[i].transform;
			}
			preview.SetActive(true);
			Finish();
			// The lock shows only once a class change finds the class locked.
			Layout(Screen<iGUICode_CharacterCreation>(), new[] { "LockClass" });
		}

		// The prologue: its pages' pictures, the music and the button sound.
		public static void Kamisibai()
		{
			var bgm = new GameObject("BGM").AddComponent<AudioSource>();
			iGUICode_Kamisibai prologue = Screen<iGUICode_Kamisibai>().GetComponent<iGUICode_Kamisibai>();
			prologue.bgm = bgm;
			prologue.buttonSound = new AudioClip { name = "buttonSound" };
			prologue.item_Img = new Texture2D[7];
			Inspector.Pictures(prologue);
		}

		// The scene change: the transition with its background picture (an object named and tagged
		// Title), and the loading screen with its tips.
		public static void ChangeScene()
		{
			var change = new GameObject("ChangeScene");
			change.SetActive(false);
			var title = new GameObject("Title") { tag = "Title" };
			title.transform.parent = change.transform;
			global::ChangeScene script = change.AddComponent<global::ChangeScene>();
			script.uiTitle = title.AddComponent<GUITexture>();
			script.helpers = new[] { Field.Helper() };
			change.SetActive(true);
			Screen<iGUICode_ChangeScene>();
		}
	}
}
