using UnityEngine;

/// <summary>
/// The hero, on the Player-tagged object with PlayerStatus, PlayerSkill, CharacterController and
/// AnimationManager. It walks to its target (or a point), fights a hostile target in range, starts
/// skill casts, counts down its ailments, dies and comes back, and moves the day / night level on.
/// </summary>
public class HeroController : MonoBehaviour {

	public enum ControlAnimationState {
		Idle,
		Move,
		Attack,
		ActiveSkill,
		Cast,
		TakeAtk,
		Death
	}

	// Class codes by the hero index saved as pSelect[n].
	private static readonly string[] classCodes = { "WAR", "ASN", "CLR", "NEC", "WIZ", "WLK", "DRU", "SHM", "PAL", "DK" };

	[HideInInspector]public ControlAnimationState ctrlAnimState = ControlAnimationState.Idle;
	[HideInInspector]public GameObject target;
	[HideInInspector]public GameObject targetEffect;
	[HideInInspector]public GameObject BeforeSword;
	[HideInInspector]public GameObject BeforeZombie;

	// 1 = Japanese, anything else = English.
	[HideInInspector]public int lang;
	// Day / night level, 0 to 1 (day from 0.4): the intensity of the "Directional light".
	[HideInInspector]public float lightPower;

	// Ailments and effects, in seconds.
	[HideInInspector]public float poisonTimer;
	[HideInInspector]public float stunTimer;
	[HideInInspector]public float blindTimer;
	[HideInInspector]public float zombieTimer;
	[HideInInspector]public float kimaiaTimer;
	[HideInInspector]public float drunkTimer;
	[HideInInspector]public bool drunkFlg;

	// The skill being cast.
	[HideInInspector]public int castid;
	[HideInInspector]public float skillRange;
	// Walking into skill range.
	[HideInInspector]public bool useSkill;
	[HideInInspector]public bool TagetMob;
	// Set by the HUD while an action comes from its buttons.
	[HideInInspector]public bool iGUIClicked;
	// A touch in the world took a new target.
	[HideInInspector]public bool clickedFlag;
	[HideInInspector]public bool isStarting;
	[HideInInspector]public bool deadWin;
	[HideInInspector]public bool flgLoaded;
	[HideInInspector]public bool flgAttacking;

	public float attackRange = 2f;
	// Seconds between two hits at atkSpd 100.
	public float attackInterval = 1.5f;
	// How long a swing keeps the Attack state.
	public float swingTime = 0.5f;
	// Used where statusCal.movespd is 0.
	public float moveSpeed = 4f;
	// Seconds for lightPower to run from 0 to 1.
	public float dayLength = 1200f;
	// Marker put on a new target (none if empty).
	public GameObject targetEffectPrefab;

	private PlayerStatus playerStatus;
	private PlayerSkill playerSkill;
	private CharacterController controller;
	private AnimationManager animationManager;
	private Light dirLight;
	private GameObject lastTarget;
	private Vector3 destination;
	private bool moving;
	private bool toPoint;
	// Going for the target: walk up, and fight it if hostile.
	private bool checkAttack;
	private float swingTimer;
	private float motionTimer;
	private float poisonTick;

	void Awake () {
		lang = PlayerPrefs.GetInt("Lang", 0);
		lightPower = PlayerPrefs.GetFloat("DirectionalLight[" + PlayerPrefs.GetInt("indexRootNo", 1) + "]", 0.7f);
	}

	private void Cache () {
		if (playerStatus == null) {
			playerStatus = GetComponent<PlayerStatus>();
			playerSkill = GetComponent<PlayerSkill>();
			controller = GetComponent<CharacterController>();
			animationManager = GetComponent<AnimationManager>();
		}
	}

	void Update () {
		Cache();
		poisonTimer = CountDown(poisonTimer);
		stunTimer = CountDown(stunTimer);
		blindTimer = CountDown(blindTimer);
		zombieTimer = CountDown(zombieTimer);
		kimaiaTimer = CountDown(kimaiaTimer);
		drunkTimer = CountDown(drunkTimer);
		drunkFlg = drunkTimer > 0f || kimaiaTimer > 0f;
		DayLight();

		// The disguise ends with its timer.
		if (zombieTimer <= 0f && GetZombie() != null) {
			if (BeforeZombie != null) BeforeZombie.SetActive(true);
			if (BeforeSword != null) BeforeSword.SetActive(true);
			Destroy(animationManager.zombie);
			animationManager.zombie = null;
		}

		if (!flgLoaded || deadWin || ctrlAnimState == ControlAnimationState.Death) return;
		if (playerStatus.statusCal.hp <= 0) {
			Die();
			return;
		}
		Poison();

		// A destroyed target is gone.
		if (target == null) target = null;
		if (!ReferenceEquals(target, lastTarget)) NewTarget();
		if (targetEffect != null && target != null) {
			targetEffect.transform.position = target.transform.position;
		}

		if (ctrlAnimState == ControlAnimationState.Cast && !playerSkill.botBar.showCastBar) {
			ctrlAnimState = ControlAnimationState.Idle;
		}
		swingTimer -= Time.deltaTime;
		motionTimer -= Time.deltaTime;
		if (ctrlAnimState == ControlAnimationState.Attack && motionTimer <= 0f) {
			ctrlAnimState = ControlAnimationState.Idle;
		}

		// Stunned or casting: the hero stands.
		if (stunTimer > 0f || ctrlAnimState == ControlAnimationState.Cast) return;
		if (checkAttack && target != null) Fight();
		if (moving) MoveStep();
	}

	private float CountDown (float timer) {
		return timer > 0f ? System.Math.Max(0f, timer - Time.deltaTime) : timer;
	}

	// The level runs from 0 to 1 and starts again; the scene's light shows it.
	private void DayLight () {
		lightPower += Time.deltaTime / dayLength;
		if (lightPower >= 1f) lightPower -= 1f;
		if (dirLight == null) {
			GameObject objLight = GameObject.Find("Directional light");
			if (objLight != null) dirLight = objLight.GetComponent<Light>();
		}
		if (dirLight != null) dirLight.intensity = lightPower;
	}

	// Poison takes 2% of full hp (at least 1) each second.
	private void Poison () {
		if (poisonTimer <= 0f) {
			poisonTick = 0f;
			return;
		}
		poisonTick += Time.deltaTime;
		if (poisonTick >= 1f) {
			poisonTick -= 1f;
			playerStatus.statusCal.hp -= System.Math.Max(1, playerStatus.hpMax / 50);
		}
	}

	private void NewTarget () {
		lastTarget = target;
		if (targetEffect != null) Destroy(targetEffect);
		targetEffect = null;
		if (target == null) {
			flgAttacking = false;
			return;
		}
		checkAttack = true;
		if (!iGUIClicked) clickedFlag = true;
		if (targetEffectPrefab != null) {
			targetEffect = Instantiate(targetEffectPrefab, target.transform.position, Quaternion.identity) as GameObject;
		}
	}

	// Walks up to the target; a hostile one gets a hit every attack interval.
	private void Fight () {
		if (FlatDistance(target.transform.position) > attackRange) {
			flgAttacking = false;
			if (!moving) ClickToMove();
			return;
		}
		if (!Hostile(target)) {
			checkAttack = false;
			return;
		}
		flgAttacking = true;
		LookAtTarget(target.transform.position);
		if (swingTimer > 0f) return;
		float atkSpd = playerStatus.statusCal.atkSpd;
		swingTimer = atkSpd > 0f ? attackInterval * 100f / atkSpd : attackInterval;
		motionTimer = swingTime;
		ctrlAnimState = ControlAnimationState.Attack;
		EnemyController ec = target.GetComponent<EnemyController>();
		ec.GetDamage(gameObject, playerStatus.statusCal.atk, playerStatus.statusCal.hit, 0f, null, null,
		             PlayerSkill.AddKouka.None, 0f, PlayerSkill.AddKouka.None, 0f);
	}

	// A creature is fought when it hunts the hero or its faction's favour is 40 or less.
	private bool Hostile (GameObject obj) {
		EnemyController ec = obj.GetComponent<EnemyController>();
		if (ec == null) return false;
		if (ec.target == gameObject) return true;
		EnemyStatus es = obj.GetComponent<EnemyStatus>();
		GameObject gui = GameObject.FindWithTag("GUI");
		if (es == null || gui == null || gui.GetComponent<GUI_Menu>() == null) return true;
		int[] favour = gui.GetComponent<GUI_Menu>().fuction;
		int f = (int)es.fuction;
		return f >= favour.Length || favour[f] <= 40;
	}

	private void MoveStep () {
		if (!toPoint && target == null) {
			StopMove();
			return;
		}
		Vector3 goal = toPoint ? destination : target.transform.position;
		// A skill's range counts in full (TargetAndRun), so the walk on the ground stops shorter by the height.
		float rise = goal.y - transform.position.y;
		float stop = toPoint ? 0.1f : (useSkill ? (float)System.Math.Sqrt(System.Math.Max(0f, skillRange * skillRange - rise * rise)) : attackRange);
		float distance = FlatDistance(goal);
		if (distance <= stop) {
			StopMove();
			return;
		}
		LookAtTarget(goal);
		float speed = playerStatus.statusCal.movespd > 0f ? playerStatus.statusCal.movespd : moveSpeed;
		// Ends a little inside the range, so that rounding does not leave the hero just outside it.
		float step = System.Math.Min(speed * Time.deltaTime, distance - stop + 0.01f);
		Vector3 motion = new Vector3(goal.x - transform.position.x, 0f, goal.z - transform.position.z) * (step / distance);
		if (controller != null) {
			controller.Move(motion);
		} else {
			transform.position = transform.position + motion;
		}
		if (ctrlAnimState == ControlAnimationState.Idle) ctrlAnimState = ControlAnimationState.Move;
	}

	private void StopMove () {
		moving = false;
		toPoint = false;
		useSkill = false;
		if (ctrlAnimState == ControlAnimationState.Move) ctrlAnimState = ControlAnimationState.Idle;
	}

	private float FlatDistance (Vector3 position) {
		return Vector3.Distance(new Vector3(position.x, transform.position.y, position.z), transform.position);
	}

	private void Die () {
		playerSkill.CastBreak();
		ResetAttack();
		ResetMove();
		target = null;
		ctrlAnimState = ControlAnimationState.Death;
		deadWin = true;
	}

	/// <summary>The zombie / vampolos disguise standing in for the hero, or null.</summary>
	public GameObject GetZombie () {
		Cache();
		if (animationManager == null || animationManager.zombie == null) return null;
		return animationManager.zombie;
	}

	/// <summary>The durationBuff slot of an active buff skillId when the hero is of classCode, else -1.</summary>
	public int CheckBuff (string classCode, int skillId) {
		if (!CheckClass(classCode)) return -1;
		Cache();
		for (int i = 0; i < playerSkill.durationBuff.Length; i++) {
			PlayerSkill.DurationBuff buff = playerSkill.durationBuff[i];
			if (buff.isCount && buff.skillIndex >= 0 && buff.skillIndex < playerSkill.activeSkillBuff.Count
			    && playerSkill.activeSkillBuff[buff.skillIndex].skillID == skillId) {
				return i;
			}
		}
		return -1;
	}

	/// <summary>True when the hero of the current save slot is of that class (WAR, ASN, CLR, ...).</summary>
	public bool CheckClass (string classCode) {
		int index = PlayerPrefs.GetInt("pSelect[" + PlayerPrefs.GetInt("indexRootNo", 1) + "]", 0);
		return index >= 0 && index < classCodes.Length && classCodes[index] == classCode;
	}

	/// <summary>Starts casting the skill: the cast bar runs, and PlayerSkill uses it at the end.</summary>
	public void GetCastID (int skillId) {
		Cache();
		string type = playerSkill.FindSkillType(skillId);
		int index = playerSkill.FindSkillIndex(skillId);
		float time;
		if (type == "Attack") {
			time = playerSkill.activeSkillAttack[index].castTime;
		} else if (type == "Buff") {
			time = playerSkill.activeSkillBuff[index].castTime;
		} else {
			return;
		}
		castid = skillId;
		moving = false;
		playerSkill.botBar.castTime = time;
		playerSkill.botBar.currentCastTime = 0f;
		playerSkill.botBar.showCastBar = true;
		ctrlAnimState = ControlAnimationState.Cast;
	}

	/// <summary>Turns the hero toward the point, on the ground plane.</summary>
	public void LookAtTarget (Vector3 position) {
		Vector3 goal = new Vector3(position.x, transform.position.y, position.z);
		if (Vector3.Distance(goal, transform.position) > 0.001f) {
			transform.LookAt(goal);
		}
	}

	/// <summary>Takes the nearest active Enemy-tagged object as the target.</summary>
	public void AutoTarget () {
		GameObject nearest = null;
		float best = float.MaxValue;
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) {
			float distance = Vector3.Distance(enemy.transform.position, transform.position);
			if (distance < best) {
				best = distance;
				nearest = enemy;
			}
		}
		target = nearest;
	}

	/// <summary>Walks toward the target, or toward the last point when there is none.</summary>
	public void ClickToMove () {
		toPoint = target == null;
		moving = true;
		if (ctrlAnimState == ControlAnimationState.Idle) ctrlAnimState = ControlAnimationState.Move;
	}

	/// <summary>Stumbles toward a random point within 3 units (blindness).</summary>
	public void RandomPostion () {
		destination = transform.position + new Vector3(Random.Range(-3f, 3f), 0f, Random.Range(-3f, 3f));
		toPoint = true;
		moving = true;
	}

	/// <summary>Back to life where the hero fell: full hp, ailments gone, standing.</summary>
	public void Reborn () {
		Cache();
		playerStatus.statusCal.hp = playerStatus.hpMax;
		poisonTimer = 0f;
		stunTimer = 0f;
		blindTimer = 0f;
		deadWin = false;
		ctrlAnimState = ControlAnimationState.Idle;
	}

	public void ResetAttack () {
		checkAttack = false;
		flgAttacking = false;
		TagetMob = false;
		if (ctrlAnimState == ControlAnimationState.Attack || ctrlAnimState == ControlAnimationState.ActiveSkill) {
			ctrlAnimState = ControlAnimationState.Idle;
		}
	}

	// Stops walking; a fight already joined goes on.
	public void ResetMove () {
		StopMove();
		if (!flgAttacking) checkAttack = false;
	}

	// Drops the pending attack on the target.
	public void resetCheckAttack () {
		checkAttack = false;
		flgAttacking = false;
	}
}
