using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives a pet or bodyguard, with PlayerStatus and AnimationManagerPet on the same object: it
/// follows the hero, takes on what the hero attacks, and goes when its time runs out or it dies.
/// Hits land through AnimationManagerPet's attack states.
/// </summary>
public class PetController : MonoBehaviour {

	// Attack and TakeAtk run until AnimationManagerPet hands back WaitAttack or Idle at the clip's end.
	public enum ControlAnimationState {
		Idle,
		WaitAttack,
		Attack,
		TakeAtk
	}

	// None for an own pet; a bodyguard's special role otherwise.
	public NpcYouhei.PetTokusei Goei;
	[HideInInspector]public ControlAnimationState ctrlAnimState;
	[HideInInspector]public GameObject target;
	// True while the target was taken over from the hero.
	[HideInInspector]public bool getSkillTarget;
	// Indices into AnimationManagerPet's attack and take-attack lists.
	public int typeAttack;
	public int typeTakeAttack;
	// A quest companion: never dismissed and left behind on a scene change.
	public bool QuestFlag;
	// A bodyguard's fee per monster defeated.
	public int cost;
	// Seconds left before the pet goes.
	public float depopTimer = 10000000000f;
	public List<GameObject> modelMesh = new List<GameObject>();

	// Used where PlayerStatus gives 0.
	public float moveSpeed = 4f;
	public float followDistance = 2.5f;
	public float attackRange = 2f;
	// Seconds from one swing to the next.
	public float attackInterval = 1.5f;
	// Units a second while it is off the ground.
	public float fallSpeed = 10f;

	private GameObject hero;
	private HeroController heroController;
	private PlayerStatus status;
	private AnimationManagerPet ani;
	private NpcMovePoint movePoint;
	private CharacterController body;
	private float swingTimer;

	void Start () {
		status = GetComponent<PlayerStatus>();
		ani = GetComponent<AnimationManagerPet>();
		movePoint = GetComponent<NpcMovePoint>();
		body = GetComponent<CharacterController>();
	}

	void Update () {
		// Falls to the ground (a war summon is dropped from above).
		if (body != null && !body.isGrounded) body.Move(new Vector3(0f, -fallSpeed * Time.deltaTime, 0f));
		depopTimer -= Time.deltaTime;
		if (depopTimer <= 0f) {
			Depop();
			return;
		}

		if (hero == null) {
			hero = GameObject.FindWithTag("Player");
			if (hero == null) return;
			heroController = hero.GetComponent<HeroController>();
		}

		if (status != null && status.statusCal.hp <= 0) {
			target = null;
			getSkillTarget = false;
			if (ani != null) {
				ani.animationState = ani.Death;
			} else {
				DeadReset();
			}
			return;
		}

		if (target != null && !TargetAlive(target)) {
			target = null;
			getSkillTarget = false;
		}
		// Joins in on the creature the hero is attacking, or goes for the chest it targets.
		if (target == null && heroController.target != null
		    && ((heroController.flgAttacking && heroController.target.GetComponent<EnemyController>() != null) || heroController.target.GetComponent<TakarabakoController>() != null)) {
			target = heroController.target;
			getSkillTarget = true;
		}
		swingTimer -= Time.deltaTime;
		if (ctrlAnimState == ControlAnimationState.TakeAtk || (ctrlAnimState == ControlAnimationState.Attack && target != null)) return;

		if (target == null) {
			ctrlAnimState = ControlAnimationState.Idle;
			swingTimer = 0f;
			// A pet on a route (looping, as in a war) is walked by its NpcMovePoint.
			if (movePoint != null && movePoint.enabled && movePoint.loopMoving) return;
			float toHero = FlatDistance(hero.transform.position);
			if (toHero > followDistance) {
				MoveToward(hero.transform.position, toHero - followDistance);
				if (ani != null) ani.animationState = ani.Move;
			} else {
				if (ani != null) ani.animationState = ani.Idle;
			}
			return;
		}

		ctrlAnimState = ControlAnimationState.WaitAttack;
		float toTarget = FlatDistance(target.transform.position);
		if (toTarget > attackRange) {
			swingTimer = 0f;
			// A little inside the range, so that rounding does not leave it just outside.
			MoveToward(target.transform.position, toTarget - attackRange + 0.01f);
			if (ani != null) ani.animationState = ani.Move;
			return;
		}
		LookAtFlat(target.transform.position);
		if (ani == null) return;
		ani.animationState = ani.Idle;
		if (swingTimer <= 0f) {
			swingTimer = attackInterval;
			ctrlAnimState = ControlAnimationState.Attack;
			bool critical = status != null && Random.value * 100f < status.statusCal.criticalRate;
			ani.animationState = critical ? (AnimationManagerPet.AnimationHandle)ani.CriticalAttack : ani.Attack;
		}
	}

	// A hit from a creature: the pet reacts (AnimationManagerPet.TakeAttack) before it goes on.
	public void TakeAttack () {
		if (ani == null || status.statusCal.hp <= 0) return;
		ctrlAnimState = ControlAnimationState.TakeAtk;
		ani.animationState = ani.TakeAttack;
	}

	// After its death the pet goes.
	public void DeadReset () {
		Depop();
	}

	private void Depop () {
		if (ani != null && ani.rabbit != null) {
			Destroy(ani.rabbit);
		}
		Destroy(gameObject);
	}

	private bool TargetAlive (GameObject t) {
		EnemyStatus es = t.GetComponent<EnemyStatus>();
		if (es != null) return es.status.hp > 0;
		TakarabakoStatus ts = t.GetComponent<TakarabakoStatus>();
		if (ts != null) return ts.status.hp > 0;
		return true;
	}

	private float FlatDistance (Vector3 position) {
		return Vector3.Distance(transform.position, new Vector3(position.x, transform.position.y, position.z));
	}

	private void LookAtFlat (Vector3 position) {
		if (FlatDistance(position) > 0.001f) {
			transform.LookAt(new Vector3(position.x, transform.position.y, position.z));
		}
	}

	// Moves toward the position on the ground plane, at most maxDistance this frame.
	private void MoveToward (Vector3 position, float maxDistance) {
		Vector3 goal = new Vector3(position.x, transform.position.y, position.z);
		float distance = Vector3.Distance(transform.position, goal);
		if (distance < 0.001f) return;
		LookAtFlat(goal);
		float speed = status != null && status.statusCal.movespd > 0f ? status.statusCal.movespd : moveSpeed;
		float step = System.Math.Min(speed * Time.deltaTime, maxDistance);
		transform.position = transform.position + (goal - transform.position) * (step / distance);
	}
}
