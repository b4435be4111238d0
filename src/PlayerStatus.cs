using UnityEngine;

/// <summary>
/// The stats of the hero (and of a pet). status holds the base values, statusCal what is in use:
/// base plus equipment, raised or lowered while a buff or debuff timer runs; statusCal.hp is the
/// current hp. Experience past expMax raises the level.
/// </summary>
public class PlayerStatus : MonoBehaviour {

	[System.Serializable]
	public class Attribute {
		public int lv = 1;
		// Current hp, kept equal to statusCal.hp.
		public int hp;
		public float exp;
		// Fame.
		public int meisei;
		public int atk = 10;
		public int def = 5;
		public int hit = 10;
		public int spd = 5;
		// Max hp at level 1.
		public int maxHp = 100;
		public float criticalRate = 5f;
		// 100 is the normal attack speed.
		public float atkSpd = 100f;
		public float movespd = 4.5f;

		public Attribute () {
		}
	}

	[System.Serializable]
	public class SumAttribute {
		public int atk;
		public int def;
		public int hit;
		public int hp;
		public int spd;
		public float atkSpd;
		public float criticalRate;
		public float movespd;

		public SumAttribute () {
		}
	}

	public string playerName = string.Empty;
	public Attribute status = new Attribute();
	[HideInInspector]
	public SumAttribute statusCal = new SumAttribute();

	// Max hp gained per level, and experience needed per level (expMax = lv * expPerLevel).
	public int hpPerLevel = 20;
	public float expPerLevel = 100f;
	// A buff raises a stat by this part, a debuff lowers it by the same.
	public float buffRate = 0.2f;

	[HideInInspector]
	public int hpMax;
	[HideInInspector]
	public float expMax;
	[HideInInspector]
	public bool TimerWorldFlg;

	// Seconds left of each buff and debuff.
	[HideInInspector]
	public float atkBuffTimer;
	[HideInInspector]
	public float defBuffTimer;
	[HideInInspector]
	public float hitBuffTimer;
	[HideInInspector]
	public float speedBuffTimer;
	[HideInInspector]
	public float moveSpeedBuffTimer;
	[HideInInspector]
	public float atkDebuffTimer;
	[HideInInspector]
	public float defDebuffTimer;
	[HideInInspector]
	public float hitDebuffTimer;
	[HideInInspector]
	public float speedDebuffTimer;
	[HideInInspector]
	public float moveSpeedDebuffTimer;

	// Sums of the equipment worn (GUI_Menu adds and removes them).
	[HideInInspector]
	public int equipAtk;
	[HideInInspector]
	public int equipDef;
	[HideInInspector]
	public int equipHit;
	[HideInInspector]
	public int equipSpd;
	[HideInInspector]
	public float equipCriPercent;
	[HideInInspector]
	public float equipMoveSpd;

	// Which timers ran at the last UpdateAttribute.
	private int runningTimers;

	void Awake () {
		UpdateAttribute();
		statusCal.hp = hpMax;
		status.hp = hpMax;
	}

	void Update () {
		atkBuffTimer = CountDown(atkBuffTimer);
		defBuffTimer = CountDown(defBuffTimer);
		hitBuffTimer = CountDown(hitBuffTimer);
		speedBuffTimer = CountDown(speedBuffTimer);
		moveSpeedBuffTimer = CountDown(moveSpeedBuffTimer);
		atkDebuffTimer = CountDown(atkDebuffTimer);
		defDebuffTimer = CountDown(defDebuffTimer);
		hitDebuffTimer = CountDown(hitDebuffTimer);
		speedDebuffTimer = CountDown(speedDebuffTimer);
		moveSpeedDebuffTimer = CountDown(moveSpeedDebuffTimer);
		// A timer that started or ran out changes the stats.
		if (RunningTimers() != runningTimers) {
			UpdateAttribute();
		}
		// Level up
		while (expMax > 0f && status.exp >= expMax) {
			status.exp -= expMax;
			status.lv++;
			UpdateAttribute();
		}
		status.hp = statusCal.hp;
	}

	public void UpdateAttribute () {
		hpMax = status.maxHp + (status.lv - 1) * hpPerLevel;
		expMax = status.lv * expPerLevel;
		statusCal.atk = (int)System.Math.Round((status.atk + equipAtk) * Rate(atkBuffTimer, atkDebuffTimer));
		statusCal.def = (int)System.Math.Round((status.def + equipDef) * Rate(defBuffTimer, defDebuffTimer));
		statusCal.hit = (int)System.Math.Round((status.hit + equipHit) * Rate(hitBuffTimer, hitDebuffTimer));
		statusCal.spd = (int)System.Math.Round((status.spd + equipSpd) * Rate(speedBuffTimer, speedDebuffTimer));
		statusCal.movespd = (status.movespd + equipMoveSpd) * Rate(moveSpeedBuffTimer, moveSpeedDebuffTimer);
		statusCal.criticalRate = status.criticalRate + equipCriPercent;
		statusCal.atkSpd = status.atkSpd;
		if (statusCal.hp > hpMax) {
			statusCal.hp = hpMax;
		}
		status.hp = statusCal.hp;
		runningTimers = RunningTimers();
	}

	public void Save (int indexRootNo) {
		string n = "[" + indexRootNo + "]";
		PlayerPrefs.SetString("pName" + n, playerName);
		PlayerPrefs.SetInt("pLv" + n, status.lv);
		PlayerPrefs.SetInt("pHP" + n, statusCal.hp);
		PlayerPrefs.SetInt("pMeisei" + n, status.meisei);
		PlayerPrefs.SetFloat("pExp" + n, status.exp);
		PlayerPrefs.SetInt("DefAtk" + n, status.atk);
		PlayerPrefs.SetInt("DefDef" + n, status.def);
		PlayerPrefs.SetInt("DefHit" + n, status.hit);
		PlayerPrefs.SetInt("DefSpd" + n, status.spd);
		PlayerPrefs.SetInt("DefPoint" + n, status.maxHp);
		PlayerPrefs.SetInt("timerWorldFlg" + n, TimerWorldFlg ? 1 : 0);
		// The area the hero is in: the save slot screen starts there.
		PlayerPrefs.SetString("SceneName" + n, PlayerPrefs.GetString("LoadScene", PlayerPrefs.GetString("SceneName" + n)));
	}

	// Keys that are not saved keep the current (inspector) values.
	public void Load (int indexRootNo) {
		string n = "[" + indexRootNo + "]";
		playerName = PlayerPrefs.GetString("pName" + n, playerName);
		status.lv = PlayerPrefs.GetInt("pLv" + n, status.lv);
		status.meisei = PlayerPrefs.GetInt("pMeisei" + n, status.meisei);
		status.exp = PlayerPrefs.GetFloat("pExp" + n, status.exp);
		status.atk = PlayerPrefs.GetInt("DefAtk" + n, status.atk);
		status.def = PlayerPrefs.GetInt("DefDef" + n, status.def);
		status.hit = PlayerPrefs.GetInt("DefHit" + n, status.hit);
		status.spd = PlayerPrefs.GetInt("DefSpd" + n, status.spd);
		status.maxHp = PlayerPrefs.GetInt("DefPoint" + n, status.maxHp);
		TimerWorldFlg = PlayerPrefs.GetInt("timerWorldFlg" + n, TimerWorldFlg ? 1 : 0) == 1;
		UpdateAttribute();
		statusCal.hp = System.Math.Min(PlayerPrefs.GetInt("pHP" + n, hpMax), hpMax);
		status.hp = statusCal.hp;
	}

	private float CountDown (float timer) {
		return timer > 0f ? timer - Time.deltaTime : timer;
	}

	private float Rate (float buffTimer, float debuffTimer) {
		float rate = 1f;
		if (buffTimer > 0f) {
			rate += buffRate;
		}
		if (debuffTimer > 0f) {
			rate -= buffRate;
		}
		return rate;
	}

	private int RunningTimers () {
		float[] timers = { atkBuffTimer, defBuffTimer, hitBuffTimer, speedBuffTimer, moveSpeedBuffTimer,
			atkDebuffTimer, defDebuffTimer, hitDebuffTimer, speedDebuffTimer, moveSpeedDebuffTimer };
		int bits = 0;
		for (int i = 0; i < timers.Length; i++) {
			if (timers[i] > 0f) {
				bits |= 1 << i;
			}
		}
		return bits;
	}
}
