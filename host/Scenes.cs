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
	}
}
