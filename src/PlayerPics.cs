using UnityEngine;

/// <summary>
/// The portraits of every class for each gender, set in the inspector. The save-slot screen reads
/// them through Instance, which the most recently woken PlayerPics sets.
/// </summary>
public class PlayerPics : MonoBehaviour
{
	public static PlayerPics Instance;

	public Texture2D MAN_WAR;
	public Texture2D WOMAN_WAR;
	public Texture2D MAN_ASN;
	public Texture2D WOMAN_ASN;
	public Texture2D MAN_CLR;
	public Texture2D WOMAN_CLR;
	public Texture2D MAN_NEC;
	public Texture2D WOMAN_NEC;
	public Texture2D MAN_WIZ;
	public Texture2D WOMAN_WIZ;
	public Texture2D MAN_WLK;
	public Texture2D WOMAN_WLK;
	public Texture2D MAN_DRU;
	public Texture2D WOMAN_DRU;
	public Texture2D MAN_SHM;
	public Texture2D WOMAN_SHM;
	public Texture2D MAN_PAL;
	public Texture2D WOMAN_PAL;
	public Texture2D MAN_DK;
	public Texture2D WOMAN_DK;

	void Awake()
	{
		Instance = this;
	}
}
