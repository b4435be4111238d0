/*
 * Plays idle and move clips on an accessory's legacy Animation component, using the same delegate
 * pattern as the pet manager. Update waits for a Player-tagged object, caches its HeroController,
 * then calls whatever method animationState holds.
 */
using UnityEngine;
using System.Collections.Generic;

// Mengatur pergerakan Pet
public class AnimationManagerPetAcs : MonoBehaviour {
	public delegate void AnimationHandle();
	/// <summary>
	/// Called once per Update after the Player object is found; null means nothing plays.
	/// </summary>
	public AnimationHandle animationState;

	[System.Serializable]
	public class AnimationType01{
		public AnimationClip animation;
		public float speedAnimation = 1;
	}

	[System.Serializable]
	public class AnimationType02{
		public AnimationClip animation;
		public bool speedTuning;
		public float speedAnimation = 1;
	}

	public AnimationType01 idle;
	public AnimationType02 move;

	private PetAcsController petAcsController;

	[HideInInspector]public bool checkAttack;
	[HideInInspector]public List<bool> showNormalAtkSize = new List<bool>();
	[HideInInspector]public List<bool> showCritSize = new List<bool>();
	[HideInInspector]public List<bool> showTakeDmgSize = new List<bool>();
	[HideInInspector]public int sizeNAtk;
	[HideInInspector]public int sizeCritAtk;
	[HideInInspector]public int sizeTakeDmg;

	private GameObject rootObject;
	private HeroController heroController;

	void Start () {
		petAcsController = this.GetComponent<PetAcsController>();
	}

	void Update () {
		if(rootObject == null){
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) return;
			heroController = rootObject.GetComponent<HeroController>();
		}

		if(animationState != null) animationState();
	}

	// State animasi action
	public void Idle(){ // diam
		checkAttack = false;
		// Neither Idle nor Move checks for a null clip, so both clips must be assigned before
		// either state runs.
		GetComponent<Animation>().CrossFade(idle.animation.name);
		GetComponent<Animation>()[idle.animation.name].speed = idle.speedAnimation;
	}
	public void Move(){ // jalan
		checkAttack = false;
		GetComponent<Animation>().Play(move.animation.name);
		if(move.speedTuning){
		}else{
			// Only this branch sets a speed. With speedTuning on, the clip keeps whatever speed it
			// last had.
			GetComponent<Animation>()[move.animation.name].speed = move.speedAnimation;
		}
	
	}
}
