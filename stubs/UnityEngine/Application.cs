// Stand-in for UnityEngine's Application, Time, Input, Screen and Debug, and the yield
// instructions of coroutines: levels load through the scene builders the host registers, time is
// the engine's fixed frame scaled by timeScale, keys come from the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLevel(name, false); }

		public static void LoadLevelAdditive(string name) { Engine.RequestLevel(name, true); }

		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLevelAsync(levelName); }

		public static void Quit()
		{
			Engine.Log("[quit]");
			Engine.quitRequested = true;
		}

		public static void OpenURL(string url) { Engine.Log("[open " + url + "]"); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Progress stays at 0.9 until allowSceneActivation is set; the level then loads at the end of
	// the frame and the operation is done.
	public class AsyncOperation : YieldInstruction
	{
		public bool allowSceneActivation { get; set; } = true;
		public float progress { get; private set; } = 0.9f;
		public bool isDone { get; private set; }

		internal void Complete()
		{
			progress = 1;
			isDone = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		// A frame's real length, whatever timeScale is.
		public static float unscaledDeltaTime { get { return Engine.frameTime; } }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		/// <summary>The host's key press: held during the next frame, released the frame after.</summary>
		public static void Press(KeyCode key) { down.Add(key); }

		public static bool GetKey(KeyCode key) { return down.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }

		internal static void EndFrame()
		{
			released.Clear();
			released.UnionWith(down);
			down.Clear();
		}

		internal static void Clear()
		{
			down.Clear();
			released.Clear();
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}
}
