using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives an NPC or creature, with EnemyStatus on the same object: its kind and role, its target
/// and chase, hits taken and given, the charm / sleep / rabbit / poison timers, and death.
/// </summary>
public class EnemyController : MonoBehaviour {

	// How it meets others. Normal and NoAggro never start a fight on their own.
	public enum EnemyNature {
		Normal,
		NoAggro,
		Wild,
		SuperWild
	}

	// The service an NPC gives.
	public enum Kubun {
		None,
		Shop,
		Souko,
		Bind,
		Youhei,
		Hakobi
	}

	public enum Zokusei {
		None,
		Wing
	}

	public EnemyNature nature;
	public Kubun kubun;
	public Zokusei zokusei;

	[HideInInspector]public GameObject target;
	[HideInInspector]public bool chaseTarget;
	// Set for creatures of a war area.
	public bool warFlg;
	[HideInInspector]public bool HitGround;

	// Full hp, for the HUD gauge: the status hp at start.
	[HideInInspector]public int defaultHP;

	[HideInInspector]public float charmTimer;
	[HideInInspector]public float sleepTimer;
	[HideInInspector]public float rabbitTimer;
	[HideInInspector]public float poisonTimer;

	// The model's parts, hidden while a stand-in takes its place.
	public List<GameObject> modelMesh = new List<GameObject>();

	// Used where EnemyStatus gives 0.
	public float moveSpeed = 3f;
	public float attackRange = 2f;
	// Seconds between two attacks.
	public float attackInterval = 2f;

	private EnemyStatus status;
	private AnimationManagerEnemy ame;
	private NpcMovePoint movePoint;
	private CharacterController body;
	private GameObject lastAttacker;
	private float attackTimer;
	private float poisonTick;
	private bool dead;

	void Start () {
		status = GetComponent<EnemyStatus>();
		ame = GetComponent<AnimationManagerEnemy>();
		movePoint = GetComponent<NpcMovePoint>();
		body = GetComponent<CharacterController>();
		defaultHP = status.status.hp;
	}

	void Update () {
		charmTimer = CountDown(charmTimer);
		sleepTimer = CountDown(sleepTimer);
		poisonTimer = CountDown(poisonTimer);
		if (rabbitTimer > 0f) {
			rabbitTimer = CountDown(rabbitTimer);
			if (rabbitTimer <= 0f) EndRabbit();
		}

		// Poison takes 2% of full hp (at least 1) each second.
		if (poisonTimer > 0f) {
			poisonTick += Time.deltaTime;
			if (poisonTick >= 1f) {
				poisonTick -= 1f;
				status.status.hp = System.Math.Max(0, status.status.hp - System.Math.Max(1, defaultHP / 50));
				if (status.status.hp <= 0) {
					Dead();
					return;
				}
			}
		} else {
			poisonTick = 0f;
		}

		if (target != null && !TargetValid(target)) {
			target = null;
			chaseTarget = false;
		}
		attackTimer -= Time.deltaTime;
		if (target == null || !chaseTarget || sleepTimer > 0f || rabbitTimer > 0f) {
			// A creature on a route is animated by its NpcMovePoint.
			if (ame != null && (movePoint == null || !movePoint.enabled)) ame.Idle();
			return;
		}

		Vector3 goal = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
		float distance = Vector3.Distance(transform.position, goal);
		LookAtTarget(goal);
		float range = status.status.atkRange > 0f ? status.status.atkRange : attackRange;
		if (distance > range) {
			float speed = status.status.movespd > 0f ? status.status.movespd : moveSpeed;
			float step = System.Math.Min(speed * Time.deltaTime, distance - range);
			Vector3 motion = (goal - transform.position) * (step / distance);
			if (body != null) body.Move(motion);
			else transform.position = transform.position + motion;
			if (ame != null) ame.Move();
			return;
		}
		if (attackTimer <= 0f) {
			attackTimer = attackInterval;
			if (ame != null) ame.Attack();
			HitTarget();
		}
	}

	// Turns to face the position, on the ground plane only.
	public void LookAtTarget (Vector3 position) {
		Vector3 goal = new Vector3(position.x, transform.position.y, position.z);
		if (Vector3.Distance(goal, transform.position) > 0.001f) {
			transform.LookAt(goal);
		}
	}

	// Makes the attacker its target and chases it.
	public void EnemyLockTarget (GameObject attacker) {
		target = attacker;
		chaseTarget = true;
	}

	/// <summary>
	/// A hit from attacker: it lands with chance hit / (hit + spd) and takes atk less def (at
	/// least 1, none for atk 0); the attacker becomes the target. At hp 0 the creature dies.
	/// </summary>
	public void GetDamage (GameObject attacker, float atk, float hit, float flinch, GameObject attackFX, AudioClip soundFX,
	                       PlayerSkill.AddKouka kouka1, float kouka1Value, PlayerSkill.AddKouka kouka2, float kouka2Value) {
		if (dead) return;
		if (status == null) status = GetComponent<EnemyStatus>();
		if (attacker != null && attacker != gameObject) {
			lastAttacker = attacker;
			EnemyLockTarget(attacker);
		}
		if (atk <= 0f) return;
		if (Random.Range(0f, hit + status.status.spd) >= hit) return;

		if (attackFX != null) {
			Instantiate(attackFX, transform.position, transform.rotation);
		}
		if (soundFX != null) {
			AudioSource.PlayClipAtPoint(soundFX, transform.position, 1f);
		}
		int damage = System.Math.Max(1, (int)(atk - status.status.def));
		status.status.hp = System.Math.Max(0, status.status.hp - damage);
		if (GameSetting.Instance != null && GameSetting.Instance.damageText != null) {
			GameObject number = (GameObject)Instantiate(GameSetting.Instance.damageText, transform.position + Vector3.up * 2f, Quaternion.identity);
			number.GetComponent<TextDamage>().SetDamage(damage.ToString(), Color.white);
		}
		if (ame == null) ame = GetComponent<AnimationManagerEnemy>();
		if (ame != null) ame.TakeAttack();
		if (status.status.hp <= 0) {
			Dead();
		}
	}

	private float CountDown (float timer) {
		return timer > 0f ? System.Math.Max(0f, timer - Time.deltaTime) : timer;
	}

	// A target is dropped once it is gone or down, and a charmed creature leaves the player's side alone.
	private bool TargetValid (GameObject t) {
		if (charmTimer > 0f && (t.tag == "Player" || t.tag == "Pet")) return false;
		EnemyStatus es = t.GetComponent<EnemyStatus>();
		if (es != null) return es.status.hp > 0;
		PlayerStatus ps = t.GetComponent<PlayerStatus>();
		if (ps != null) return ps.statusCal.hp > 0;
		return true;
	}

	// One attack on the target, through the target's own side.
	private void HitTarget () {
		EnemyController ec = target.GetComponent<EnemyController>();
		if (ec != null) {
			ec.GetDamage(gameObject, status.status.atk, status.status.hit, 0f, null, null,
			             PlayerSkill.AddKouka.None, 0f, PlayerSkill.AddKouka.None, 0f);
			return;
		}
		PlayerStatus ps = target.GetComponent<PlayerStatus>();
		if (ps == null) return;
		float hit = status.status.hit;
		if (Random.Range(0f, hit + ps.statusCal.spd) >= hit) return;
		int damage = System.Math.Max(1, status.status.atk - ps.statusCal.def);
		ps.statusCal.hp = System.Math.Max(0, ps.statusCal.hp - damage);
		PetController pet = target.GetComponent<PetController>();
		if (pet != null) pet.TakeAttack();
		// The creature's flags give the hero that many seconds of poison, snare and blindness.
		HeroController hero = target.GetComponent<HeroController>();
		if (hero == null) return;
		if (status.poisonFlg > 0f) hero.poisonTimer = status.poisonFlg;
		if (status.snareFlg > 0f) hero.stunTimer = status.snareFlg;
		if (status.blindFlg > 0f) hero.blindTimer = status.blindFlg;
	}

	// The stand-in goes and the model shows again.
	private void EndRabbit () {
		if (ame != null && ame.rabbit != null) {
			Destroy(ame.rabbit);
			ame.rabbit = null;
		}
		for (int i = 0; i < modelMesh.Count; i++) {
			if (modelMesh[i] != null) modelMesh[i].SetActive(true);
		}
	}

	/// <summary>
	/// Death: the hero gains expGive and the hired pets are paid their fees when it or a pet made the kill,
	/// the drops fall, and the object goes.
	/// </summary>
	private void Dead () {
		if (dead) return;
		dead = true;
		target = null;
		chaseTarget = false;
		if (ame != null) ame.Death();

		if (lastAttacker != null) {
			GameObject hero = GameObject.FindWithTag("Player");
			PetController pc = lastAttacker.GetComponent<PetController>();
			if (hero != null && (lastAttacker == hero || pc != null)) {
				hero.GetComponent<PlayerStatus>().status.exp += status.expGive;
				// Every hired guard is paid its fee for the kill, whoever struck last.
				GameObject gui = GameObject.FindWithTag("GUI");
				GUI_Menu gui_menu = gui != null ? gui.GetComponent<GUI_Menu>() : null;
				foreach (GameObject pet in GameObject.FindGameObjectsWithTag("Pet")) {
					PetController guard = pet.GetComponent<PetController>();
					if (guard != null && guard.cost > 0 && gui_menu != null) {
						gui_menu.money = System.Math.Max(0, gui_menu.money - guard.cost);
					}
				}
			}
		}

		DropItem dropItem = GetComponent<DropItem>();
		if (dropItem != null) {
			dropItem.RemoveQuestSign();
			dropItem.UseDropItem();
		}
		if (ame != null && ame.rabbit != null) {
			Destroy(ame.rabbit);
		}
		Destroy(gameObject);
	}
}
