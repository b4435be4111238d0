// The scenes of the game, built in code in place of Unity's scene files: each holds the objects
// its scripts look up, with their tags and inspector values.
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
			Engine.RegisterScene("Kamisibai", Kamisibai);
			Engine.RegisterScene("ChangeScene", ChangeScene);
		}

		/// <summary>Inspector pictures: each empty texture field (or array of them) gets blank textures named after it.</summary>
		public static void Pictures(MonoBehaviour component)
		{
			foreach (var f in component.GetType().GetFields()) {
				if (f.FieldType == typeof(Texture2D) && f.GetValue(component) == null) {
					f.SetValue(component, new Texture2D(1, 1) { name = f.Name });
				} else if (f.GetValue(component) is Texture2D[] list) {
					for (int i = 0; i < list.Length; i++) { list[i] = list[i] ?? new Texture2D(1, 1) { name = f.Name + "[" + i + "]" }; }
				}
			}
		}

		// What the title-side screens leave behind when they go: the screen's music.
		static void Finish()
		{
			var music = new GameObject("Music") { tag = "Finish" };
			music.AddComponent<AudioSource>();
		}

		/// <summary>An iGUI screen: its code component, then the root that lays the screen out from it.</summary>
		public static GameObject Screen<T>() where T : MonoBehaviour
		{
			var root = new GameObject("iGUI") { tag = "iGUI" };
			root.AddComponent<T>();
			root.AddComponent<iGUIRoot>();
			return root;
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
			Pictures(new GameObject("PlayerPics").AddComponent<PlayerPics>());
			Finish();
			Screen<iGUICode_SelectSave>();
		}

		// The prologue: its pages' pictures, the music and the button sound.
		public static void Kamisibai()
		{
			var bgm = new GameObject("BGM").AddComponent<AudioSource>();
			iGUICode_Kamisibai prologue = Screen<iGUICode_Kamisibai>().GetComponent<iGUICode_Kamisibai>();
			prologue.bgm = bgm;
			prologue.buttonSound = new AudioClip { name = "buttonSound" };
			prologue.item_Img = new Texture2D[7];
			Pictures(prologue);
		}

		// The scene change: the loading screen with its tips.
		public static void ChangeScene()
		{
			Screen<iGUICode_ChangeScene>();
		}
	}
}
