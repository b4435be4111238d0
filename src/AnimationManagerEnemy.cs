using UnityEngine;

/// <summary>
/// The animation states of an NPC or creature. Each state method records the state and plays its
/// clip on the object's Animation, if both exist. While the creature is turned into a rabbit (or
/// another stand-in), the stand-in follows it and plays the states instead.
/// </summary>
public class AnimationManagerEnemy : MonoBehaviour {

	public AnimationClip idle;
	public AnimationClip move;
	public AnimationClip attack;
	public AnimationClip criticalAttack;
	public AnimationClip takeAttack;
	public AnimationClip death;

	// The stand-in object and its own AnimationManagerEnemy.
	[HideInInspector]public GameObject rabbit;
	[HideInInspector]public AnimationManagerEnemy ame;

	private string state = "Idle";

	void Update () {
		if (rabbit != null) {
			if (ame == null) ame = rabbit.GetComponent<AnimationManagerEnemy>();
			rabbit.transform.position = transform.position;
			rabbit.transform.rotation = transform.rotation;
		} else {
			ame = null;
		}
	}

	public void Idle () {
		if (rabbit != null && ame != null) {
			ame.Idle();
			return;
		}
		SetState("Idle", idle);
	}

	public void Move () {
		if (rabbit != null && ame != null) {
			ame.Move();
			return;
		}
		SetState("Move", move);
	}

	public void Attack () {
		if (rabbit != null && ame != null) {
			ame.Attack();
			return;
		}
		SetState("Attack", attack);
	}

	public void CriticalAttack () {
		if (rabbit != null && ame != null) {
			ame.CriticalAttack();
			return;
		}
		SetState("CriticalAttack", criticalAttack);
	}

	public void TakeAttack () {
		if (rabbit != null && ame != null) {
			ame.TakeAttack();
			return;
		}
		SetState("TakeAttack", takeAttack);
	}

	public void Death () {
		if (rabbit != null && ame != null) {
			ame.Death();
			return;
		}
		SetState("Death", death);
	}

	// A clip starts only when the state changes, so repeated calls let it run on.
	private void SetState (string newState, AnimationClip clip) {
		if (state == newState) return;
		state = newState;
		Animation anim = GetComponent<Animation>();
		if (anim != null && clip != null) {
			anim.CrossFade(clip.name);
		}
	}
}
