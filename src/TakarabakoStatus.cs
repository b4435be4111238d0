/*
 * Holds two name strings and a serializable Attribute with hp and def values.
 */
using UnityEngine;

public class TakarabakoStatus : MonoBehaviour {

	public string takarabakoName;
	public string takarabakoNameEng;

	public Attribute status;

	[System.Serializable]
	public class Attribute{ 
		public int hp;
		public int def;
	}
}
