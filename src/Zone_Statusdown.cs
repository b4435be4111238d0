/*
 * Finds the tagged player once and caches its PlayerStatus and AnimationManager. While no zombie
 * is set, it applies a debuff each time more than loopTime seconds have built up. For most
 * attributes the matching debuff timer is set to downValue. For hp, downValue cut to an int is
 * taken from statusCal.hp. The criticalRate, atkSpd and atkRange choices change nothing but still
 * restart the count.
 */
using UnityEngine;

public class Zone_Statusdown : MonoBehaviour {

	//プレイヤー関連
	private GameObject rootObject;
	//プレイヤーステータス姫用
	private PlayerStatus playerOyaStatus;
	//アニーション
	private AnimationManager AnimeManager;

	public PlayerSkill.AddAttribute attr;						//デバフエフェクト用属性
	/// <summary>
	/// Seconds built up since the last application.
	/// </summary>
	private float intTime = 0;
	public float downValue = 1.0f;								//デバフエフェクトの能力値
	public float loopTime = 1f;									//減算ループ時間
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if(rootObject == null) {
			//タグから探す
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) {
				return;
			}
		}

		if(playerOyaStatus == null) {
			playerOyaStatus = rootObject.GetComponent<PlayerStatus>();
			AnimeManager = rootObject.GetComponent<AnimationManager>();
		}

		//アンデット化しているか
		if(AnimeManager.zombie != null) {
			return;
		}

		//時間計測
		intTime += Time.deltaTime;
		// Because the test is <=, reaching exactly loopTime is not enough. With loopTime 1 at 60
		// fps, the debuff fires on the first frame past one second.
		if(intTime <= loopTime) {
			return;
		}

		//デバフエフェクト
		if(attr == PlayerSkill.AddAttribute.atk) {
			//atk
			playerOyaStatus.atkDebuffTimer = downValue;
		} else if(attr == PlayerSkill.AddAttribute.def) {
			//def
			playerOyaStatus.defDebuffTimer = downValue;
		} else if(attr == PlayerSkill.AddAttribute.spd) {
			//spd
			playerOyaStatus.speedDebuffTimer = downValue;
		} else if(attr == PlayerSkill.AddAttribute.hit) {
			//hit
			playerOyaStatus.hitDebuffTimer = downValue;
		} else if(attr == PlayerSkill.AddAttribute.criticalRate) {
			//cirt
		} else if(attr == PlayerSkill.AddAttribute.moveSpd) {
			//moveSpd
			playerOyaStatus.moveSpeedDebuffTimer = downValue;
		} else if(attr == PlayerSkill.AddAttribute.atkSpd) {
			//atkSpd
		} else if(attr == PlayerSkill.AddAttribute.atkRange) {
			//atkRange
		} else if(attr == PlayerSkill.AddAttribute.hp) {
			//減算するHP
			playerOyaStatus.statusCal.hp -= (int)downValue;
		}
		
		// Resetting to zero drops any time beyond loopTime, so each gap is at least loopTime.
		intTime = 0;

	}
}
