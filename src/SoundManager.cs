using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On the Music-tagged object: the sound effects and their volume. The music AudioSource on the
/// same object keeps its own volume (set by the HUD), so this volume is only passed when a clip
/// plays.
/// </summary>
public class SoundManager : MonoBehaviour {

	[System.Serializable]
	public class Sound {
		public AudioClip audioClip;
	}

	public List<Sound> sound_List = new List<Sound>();
	// Sound-effect volume, 0 to 1.
	[HideInInspector]public float volume = 1f;
}
