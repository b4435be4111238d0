/*
 * Holds a map's display name, with an English variant in mapNameEng.
 */
using UnityEngine;

public class MapName : MonoBehaviour
{
	public	string		mapName = string.Empty;
	public	string		mapNameEng = string.Empty;
}
