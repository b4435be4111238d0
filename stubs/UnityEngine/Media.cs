// Plain stand-ins for what Unity draws and plays: cameras, lights, audio, renderers, materials,
// textures, text meshes, GUI textures, animations, the immediate-mode GUI and gizmos. They keep
// the values set on them and draw or play nothing, but an animation runs its clip's time on; GUI
// keeps a list of this frame's draw calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public float orthographicSize { get; set; } = 5;

		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
		public Color color { get; set; } = Color.white;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		// As in Unity: a short-lived "One shot audio" object plays the clip where it is heard.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			var shot = new GameObject("One shot audio");
			shot.transform.position = position;
			AudioSource source = shot.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.Play();
			Object.Destroy(shot);
		}
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		internal Material shared;
		internal bool ownsMaterial;

		// As in Unity, reading material gives this renderer its own copy of the shared one.
		public Material material
		{
			get
			{
				if (!ownsMaterial) {
					shared = new Material { name = shared == null ? "Default" : shared.name, color = shared == null ? Color.white : shared.color };
					ownsMaterial = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				ownsMaterial = true;
			}
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
	}

	public class AnimationClip : Object
	{
		// Seconds; a plain stand-in value (Unity reads it from the clip's data).
		public float length { get; set; } = 1;
	}

	public class AnimationState
	{
		public float speed { get; set; } = 1;
		public float normalizedTime { get; set; }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) { states[name] = s = new AnimationState(); }
				return s;
			}
		}

		// The clips it holds, as in the inspector's list; a clip's state runs for the clip's length.
		List<AnimationClip> clips = new List<AnimationClip>();

		public void AddClip(AnimationClip clip, string newName)
		{
			clips.Add(newName == clip.name ? clip : new AnimationClip { name = newName, length = clip.length });
		}

		// A clip that is not playing starts from its beginning; the one playing runs on.
		public bool Play(string animation)
		{
			if (playing != animation) { this[animation].normalizedTime = 0; }
			playing = animation;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		// Each frame the playing state moves on by deltaTime * speed / length.
		internal void Advance(float deltaTime)
		{
			if (playing == null) { return; }
			AnimationClip clip = clips.Find(c => c.name == playing);
			this[playing].normalizedTime += deltaTime * this[playing].speed / (clip == null ? 1 : clip.length);
		}
	}

	public class GUIContent
	{
		public string text { get; set; } = "";
		public string tooltip { get; set; } = "";
		public Texture image { get; set; }
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; } = Color.white;
	}

	public class GUIStyle
	{
		public string name { get; set; } = "";
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public int fontSize { get; set; }

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			normal = new GUIStyleState { textColor = other.normal.textColor };
			fontSize = other.fontSize;
		}
	}

	public class GUI
	{
		/// <summary>This frame's draw calls, one line each: what was drawn, where, in which colours.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static Color color { get; set; } = Color.white;

		internal static void BeginFrame() { drawn.Clear(); }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Label " + position + " \"" + text + "\" color " + color + " text " + style.normal.textColor);
		}

		public static void Label(Rect position, GUIContent content, GUIStyle style) { Label(position, content.text, style); }

		public static void Box(Rect position, GUIContent content, GUIStyle style)
		{
			drawn.Add("Box " + position + " \"" + content.text + "\" style " + style.name + " color " + color);
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			drawn.Add("Texture " + position + " " + image.name + " coords " + texCoords);
		}
	}

	public class Gizmos
	{
		public static readonly List<string> drawn = new List<string>();
		public static Color color { get; set; } = Color.white;

		public static void DrawSphere(Vector3 center, float radius) { drawn.Add("Sphere " + center + " " + radius + " color " + color); }
	}
}
