using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The hero's skills (ids 1001..1008, 2001..2008, 3001..3008, one block per tree), with the
/// HeroController on the same object. Runs the cast bar started by HeroController.GetCastID and
/// uses the skill when it fills, counts down recast times and the six buff slots.
/// </summary>
public class PlayerSkill : MonoBehaviour {

	// A stat that a buff raises or a zone lowers.
	public enum AddAttribute {
		atk,
		def,
		spd,
		hit,
		criticalRate,
		moveSpd,
		atkSpd,
		atkRange,
		hp
	}

	// An added effect of a hit.
	public enum AddKouka {
		None
	}

	[System.Serializable]
	public class PassiveSkill {
		public int skillID;
		public Texture2D skillIcon;
	}

	// What buff and attack skills share: names, icon, points, cast and recast times.
	[System.Serializable]
	public class ActiveSkill {
		public int skillID;
		public string skillName;
		public string skillNameEng;
		public string description;
		public string descriptionEng;
		public Texture2D skillIcon;
		[HideInInspector]public int skillPoint;
		public float castTime;
		public float recastTime;
		// Below 0 once the skill is ready again.
		[HideInInspector]public float recastTimer = -1f;
	}

	[System.Serializable]
	public class ActiveSkillBuff : ActiveSkill {
		// Seconds the buff lasts.
		public float duration;
		// Stats raised while it lasts (PlayerStatus buff timers); hp heals healHp.
		public List<AddAttribute> addAttribute = new List<AddAttribute>();
		public int healHp;
		// A model the hero turns into while it lasts (none if empty).
		public GameObject hensinObject;
	}

	[System.Serializable]
	public class ActiveSkillAttack : ActiveSkill {
		public float skillRange = 3f;
		// The hit is statusCal.atk times power.
		public float power = 1f;
		public GameObject attackFX;
		public AudioClip soundFX;
	}

	// A buff slot shown on the HUD.
	[System.Serializable]
	public class DurationBuff {
		public bool isCount;
		public float duration;
		// Index in activeSkillBuff, -1 when empty.
		public int skillIndex = -1;
		public Texture2D skillIcon;
	}

	public List<PassiveSkill> passiveSkill = new List<PassiveSkill>();
	public List<ActiveSkillBuff> activeSkillBuff = new List<ActiveSkillBuff>();
	public List<ActiveSkillAttack> activeSkillAttack = new List<ActiveSkillAttack>();
	[HideInInspector]public DurationBuff[] durationBuff = new DurationBuff[6];
	// The cast bar (a BottomBar on the hero when left empty).
	public BottomBar botBar;

	private HeroController hero;
	private PlayerStatus playerStatus;
	private GameObject hensinModel;
	private GameObject hensinBody;
	private int hensinSkillIndex = -1;
	// The stats that started buffs hold up.
	private readonly HashSet<AddAttribute> raised = new HashSet<AddAttribute>();

	void Awake () {
		if (durationBuff == null || durationBuff.Length != 6) durationBuff = new DurationBuff[6];
		for (int i = 0; i < durationBuff.Length; i++) {
			if (durationBuff[i] == null) durationBuff[i] = new DurationBuff();
		}
		if (botBar == null) botBar = GetComponent<BottomBar>();
	}

	private void Cache () {
		if (hero == null) {
			hero = GetComponent<HeroController>();
			playerStatus = GetComponent<PlayerStatus>();
		}
	}

	void Update () {
		Cache();
		foreach (ActiveSkill skill in activeSkillAttack.Concat<ActiveSkill>(activeSkillBuff)) {
			if (skill.recastTimer >= 0f) skill.recastTimer -= Time.deltaTime;
		}
		for (int i = 0; i < durationBuff.Length; i++) {
			if (!durationBuff[i].isCount) continue;
			durationBuff[i].duration -= Time.deltaTime;
			if (durationBuff[i].duration <= 0f) {
				durationBuff[i].isCount = false;
				durationBuff[i].duration = -1f;
				durationBuff[i].skillIndex = -1;
			}
		}
		// The transformation lasts as long as its buff.
		if (hensinSkillIndex >= 0 && FindBuffSlot(hensinSkillIndex) < 0) HensinOFF();
		EndBuffEffects();

		if (botBar != null && botBar.showCastBar) {
			botBar.currentCastTime += Time.deltaTime;
			if (botBar.currentCastTime >= botBar.castTime) {
				botBar.showCastBar = false;
				UseSkill(hero.castid);
			}
		}
	}

	/// <summary>The skill's index in its own list (attack, buff or passive), or -1.</summary>
	public int FindSkillIndex (int skillId) {
		for (int i = 0; i < activeSkillAttack.Count; i++) {
			if (activeSkillAttack[i].skillID == skillId) return i;
		}
		for (int i = 0; i < activeSkillBuff.Count; i++) {
			if (activeSkillBuff[i].skillID == skillId) return i;
		}
		for (int i = 0; i < passiveSkill.Count; i++) {
			if (passiveSkill[i].skillID == skillId) return i;
		}
		return -1;
	}

	/// <summary>"Attack", "Buff" or "Passive" by the list holding the skill, else "".</summary>
	public string FindSkillType (int skillId) {
		for (int i = 0; i < activeSkillAttack.Count; i++) {
			if (activeSkillAttack[i].skillID == skillId) return "Attack";
		}
		for (int i = 0; i < activeSkillBuff.Count; i++) {
			if (activeSkillBuff[i].skillID == skillId) return "Buff";
		}
		for (int i = 0; i < passiveSkill.Count; i++) {
			if (passiveSkill[i].skillID == skillId) return "Passive";
		}
		return "";
	}

	/// <summary>Stops the cast under way; the skill is not used.</summary>
	public void CastBreak () {
		Cache();
		if (botBar != null) {
			botBar.showCastBar = false;
			botBar.currentCastTime = 0f;
		}
		if (hero != null && hero.ctrlAnimState == HeroController.ControlAnimationState.Cast) {
			hero.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		}
	}

	/// <summary>Ends a transformation: its model goes, the body shows again, its buff ends.</summary>
	public void HensinOFF () {
		if (hensinModel != null) Destroy(hensinModel);
		hensinModel = null;
		if (hensinBody != null) hensinBody.SetActive(true);
		hensinBody = null;
		int slot = hensinSkillIndex >= 0 ? FindBuffSlot(hensinSkillIndex) : -1;
		hensinSkillIndex = -1;
		if (slot >= 0) {
			durationBuff[slot].isCount = false;
			durationBuff[slot].duration = -1f;
			durationBuff[slot].skillIndex = -1;
		}
	}

	// A stat that buffs raised falls back once no buff slot that raises it is running (a slot
	// ends when its time runs out, its icon is tapped or the transformation ends).
	private void EndBuffEffects () {
		foreach (AddAttribute attr in raised.ToArray()) {
			if (durationBuff.Any(buff => buff.isCount && buff.skillIndex >= 0 && activeSkillBuff[buff.skillIndex].addAttribute.Contains(attr))) continue;
			raised.Remove(attr);
			SetBuffTimer(attr, 0f);
		}
	}

	private void SetBuffTimer (AddAttribute attr, float time) {
		if (attr == AddAttribute.atk) {
			playerStatus.atkBuffTimer = time;
		} else if (attr == AddAttribute.def) {
			playerStatus.defBuffTimer = time;
		} else if (attr == AddAttribute.spd) {
			playerStatus.speedBuffTimer = time;
		} else if (attr == AddAttribute.hit) {
			playerStatus.hitBuffTimer = time;
		} else if (attr == AddAttribute.moveSpd) {
			playerStatus.moveSpeedBuffTimer = time;
		}
	}

	private int FindBuffSlot (int skillIndex) {
		for (int i = 0; i < durationBuff.Length; i++) {
			if (durationBuff[i].isCount && durationBuff[i].skillIndex == skillIndex) return i;
		}
		return -1;
	}

	// The cast bar is full: the skill takes effect and its recast starts.
	private void UseSkill (int skillId) {
		int index = FindSkillIndex(skillId);
		string type = FindSkillType(skillId);
		if (type == "Buff") {
			activeSkillBuff[index].recastTimer = activeSkillBuff[index].recastTime;
			StartBuff(index);
		} else if (type == "Attack") {
			activeSkillAttack[index].recastTimer = activeSkillAttack[index].recastTime;
			Strike(activeSkillAttack[index]);
		}
		if (hero.ctrlAnimState == HeroController.ControlAnimationState.Cast) {
			hero.ctrlAnimState = HeroController.ControlAnimationState.Idle;
		}
	}

	private void Strike (ActiveSkillAttack skill) {
		GameObject target = hero.target;
		if (target == null) return;
		float atk = playerStatus.statusCal.atk * skill.power;
		float hit = playerStatus.statusCal.hit;
		EnemyController ec = target.GetComponent<EnemyController>();
		if (ec != null) {
			ec.GetDamage(gameObject, atk, hit, 0f, skill.attackFX, skill.soundFX, AddKouka.None, 0f, AddKouka.None, 0f);
			return;
		}
		TakarabakoController tc = target.GetComponent<TakarabakoController>();
		if (tc != null) tc.GetDamage(gameObject, atk, hit, 0f, skill.attackFX, skill.soundFX);
	}

	// Puts the buff in its slot (or the first free one; the first slot when all are taken).
	private void StartBuff (int index) {
		ActiveSkillBuff skill = activeSkillBuff[index];
		// One transformation at a time.
		if (skill.hensinObject != null) HensinOFF();
		int slot = FindBuffSlot(index);
		for (int i = 0; slot < 0 && i < durationBuff.Length; i++) {
			if (!durationBuff[i].isCount) slot = i;
		}
		if (slot < 0) slot = 0;
		durationBuff[slot].isCount = true;
		durationBuff[slot].duration = skill.duration;
		durationBuff[slot].skillIndex = index;
		durationBuff[slot].skillIcon = skill.skillIcon;

		foreach (AddAttribute attr in skill.addAttribute) {
			if (attr == AddAttribute.hp) {
				playerStatus.statusCal.hp = System.Math.Min(playerStatus.hpMax, playerStatus.statusCal.hp + skill.healHp);
			} else {
				SetBuffTimer(attr, skill.duration);
				raised.Add(attr);
			}
		}
		playerStatus.UpdateAttribute();

		if (skill.hensinObject != null) {
			// The visible body hides while the model stands in.
			foreach (string part in new string[] { "Body", "BodyW" }) {
				Transform body = transform.FindChild(part);
				if (body != null && body.gameObject.activeSelf) {
					hensinBody = body.gameObject;
					hensinBody.SetActive(false);
				}
			}
			hensinModel = Instantiate(skill.hensinObject, transform.position, transform.rotation) as GameObject;
			hensinModel.transform.parent = transform;
			hensinSkillIndex = index;
		}
	}
}
