/*
 * Stores cast-bar values (a current and a total cast time) and a show flag, all hidden from the
 * Inspector.
 */
using UnityEngine;

public class BottomBar: MonoBehaviour{
		
		
		
		[HideInInspector] public float currentCastTime;
		[HideInInspector] public float castTime;
		[HideInInspector] public bool showCastBar;

}
