/*
 * Drives the pet's legacy Animation component through a per-frame delegate. Each Update first
 * finds the Player-tagged object and caches it, then keeps any rabbit copy on the pet's position
 * and rotation, then calls whichever state method animationState holds. Idle, Move, Attack,
 * CriticalAttack, TakeAttack and Death first hand off to the rabbit's AnimationManagerEnemy when
 * one is attached; otherwise they play the pet's own clip. The attack methods run on every frame
 * their clip plays. After normalizedTime passes attackTimer they resolve one hit or support
 * effect, guarded by checkAttack. After 0.9 they set PetController's ctrlAnimState to WaitAttack.
 */
using UnityEngine;
using System.Collections.Generic;

// Mengatur pergerakan Pet
public class AnimationManagerPet : MonoBehaviour {
	/// <summary>
	/// Signature shared by every state method here, so any of Idle, Move, Attack, CriticalAttack,
	/// TakeAttack, Cast, Death or ActiveSkill can be stored in animationState.
	/// </summary>
	public delegate void AnimationHandle();
	/// <summary>
	/// Update calls whatever this holds once per frame, and null means no state is driven. Being
	/// public, it can be switched from outside by assigning another state method.
	/// </summary>
	public AnimationHandle animationState;

	/// <summary>
	/// A clip with a fixed playback speed, used for the idle, cast and death states.
	/// </summary>
	[System.Serializable]
	public class AnimationType01{
		public AnimationClip animation;
		public float speedAnimation = 1;
	}

	/// <summary>
	/// Same as AnimationType01 plus speedTuning. When speedTuning is set, Move derives the speed
	/// from the pet's move speed and uses speedAnimation as a divisor.
	/// </summary>
	[System.Serializable]
	public class AnimationType02{
		public AnimationClip animation;
		public bool speedTuning;
		public float speedAnimation = 1;
	}

	/// <summary>
	/// One entry per attack variant, picked by PetController.typeAttack. attackTimer is the
	/// normalizedTime at which the hit resolves. multipleDamage scales statusCal.atk, so atk 50
	/// with multipleDamage 1.5 passes 75 to GetDamage. flichValue, attackFX and soundFX are passed
	/// through unchanged.
	/// </summary>
	[System.Serializable]
	public class AnimationNormalAttack{
		public string _name = "Normal Attack";
		public AnimationClip animation;
		public float speedAnimation = 1;
		public float attackTimer = 0.5f;
		public float multipleDamage = 1; // untuk menentukan pure damage yg disebabkan oleh status player dan animasi
		public float flichValue;
		public bool speedTuning;
		public GameObject attackFX;
		public AudioClip soundFX;
	}
	/// <summary>
	/// Same layout as the normal attack entry. CriticalAttack passes a fixed 10000 where Attack
	/// passes statusCal.hit.
	/// </summary>
	[System.Serializable]
	public class AnimationCritAttack{
		public string _name = "Critical Attack";
		public AnimationClip animation;
		public float speedAnimation = 1;
		public float attackTimer = 0.5f;
		public float multipleDamage = 1; // untuk menentukan pure damage yg disebabkan oleh status player dan animasi
		public float flichValue;
		public bool speedTuning;
		public GameObject attackFX;
		public AudioClip soundFX;
	}
	/// <summary>
	/// Hit-reaction clip, picked by PetController.typeTakeAttack rather than typeAttack.
	/// </summary>
	[System.Serializable]
	public class AnimationTakeAttack{
		public string _name = "Take Attack";
		public AnimationClip animation;
		public float speedAnimation = 1;
	}
	/// <summary>
	/// Read by ActiveSkill, where activeTimer plays the role that attackTimer plays for attacks.
	/// </summary>
	[System.Serializable]
	public class AnimationSkill{
		public string skillType;
		public int skillIndex;
		public AnimationClip animationSkill;
		public float speedAnimation;
		public float activeTimer;
		public bool speedTuning;
	}

	public AnimationType01 idle;
	public AnimationType01 cast;
	public AnimationType01 death;
	public AnimationType02 move;
	/// <summary>
	/// Only an empty list is checked. When the list is non-empty, PetController.typeAttack must be
	/// a valid index into it.
	/// </summary>
	public List<AnimationNormalAttack> normalAttack;
	public List<AnimationCritAttack> criticalAttack;
	public List<AnimationTakeAttack> takeAttack;
	/// <summary>
	/// ActiveSkill reads this with no null checks, so it must hold a clip before that state runs.
	/// </summary>
	[HideInInspector]public AnimationSkill skillSetup;

	private PetController petController;
	private PlayerStatus playerStatus;

	/// <summary>
	/// Latch that allows one hit per attack cycle. It is set once the hit resolves. It is cleared
	/// past 0.9 of the clip, on entering Idle, Move or Cast, when Death plays its clip, and when an
	/// exception is caught in an attack.
	/// </summary>
	[HideInInspector]public bool checkAttack;
	[HideInInspector]public List<bool> showNormalAtkSize = new List<bool>();
	[HideInInspector]public List<bool> showCritSize = new List<bool>();
	[HideInInspector]public List<bool> showTakeDmgSize = new List<bool>();
	[HideInInspector]public int sizeNAtk;
	[HideInInspector]public int sizeCritAtk;
	[HideInInspector]public int sizeTakeDmg;

	/// <summary>
	/// Update retries the tag lookup every frame and skips the whole frame until an object is
	/// found. Because of that, no state method runs before rootObject, playerOyaStatus and
	/// heroController are set.
	/// </summary>
	private GameObject rootObject;
	/// <summary>
	/// Status of the Player-tagged object. The Kaihuku branches heal it.
	/// </summary>
	private PlayerStatus playerOyaStatus;
	private HeroController heroController;

	/// <summary>
	/// While this is non-null, Update moves it onto the pet every frame. The forwarding state
	/// methods then drive it through ame instead of playing the pet's own clips.
	/// </summary>
	[HideInInspector]public GameObject rabbit;
	/// <summary>
	/// Looked up from rabbit on first use and set back to null once rabbit is gone, so a
	/// replacement rabbit gets a fresh lookup.
	/// </summary>
	[HideInInspector]public AnimationManagerEnemy ame;

	/// <summary>
	/// Both components are taken from this same GameObject, and the state methods dereference them,
	/// so both must be present.
	/// </summary>
	void Start () {
		petController = this.transform.gameObject.GetComponent<PetController>();
		playerStatus = this.transform.gameObject.GetComponent<PlayerStatus>();
	}

	void Update () {
		if(rootObject == null){
			rootObject = GameObject.FindWithTag("Player");
			if(rootObject == null) return;
			playerOyaStatus = rootObject.GetComponent<PlayerStatus>();
			heroController = rootObject.GetComponent<HeroController>();
		}
		
		if(rabbit != null){
			if(ame == null) ame = rabbit.GetComponent<AnimationManagerEnemy>();
			// Position and rotation are copied exactly every frame, with no smoothing, so the
			// rabbit overlays the pet.
			rabbit.transform.position = new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z);
			rabbit.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y , this.transform.rotation.z, this.transform.rotation.w);
		}else{
			ame = null;
		}

		// Runs after the rabbit is synced, so a forwarded state animates a rabbit that is already
		// in place.
		if(animationState != null) animationState();
	}

	// State animasi action
	public void Idle(){ // diam
		checkAttack = false;
		// When forwarding to the rabbit, the pet's own Animation is left untouched.
		if(rabbit != null && ame != null) {
			ame.Idle();
			return;
		}
		// With no clip assigned, whatever was playing keeps playing and no error is raised.
		if(idle.animation == null) return;
		// The speed is reassigned on every call, so edits to speedAnimation take effect on the
		// next frame.
		GetComponent<Animation>().CrossFade(idle.animation.name);
		GetComponent<Animation>()[idle.animation.name].speed = idle.speedAnimation;
	}
	public void Move(){ // jalan
		checkAttack = false;
		if(rabbit != null && ame != null) {
			ame.Move();
			return;
		}
		if(move.animation == null) return;
		try{
			// Play switches clips without blending, unlike the CrossFade used by Idle.
			GetComponent<Animation>().Play(move.animation.name);
			if(move.speedTuning){
				// Example: movespd 6 and speedAnimation 1 give (6 / 3) / 1 = 2, double-speed
				// playback. A larger speedAnimation slows the clip down.
				GetComponent<Animation>()[move.animation.name].speed = (playerStatus.statusCal.movespd / 3) / move.speedAnimation;
			}else{
				GetComponent<Animation>()[move.animation.name].speed = move.speedAnimation;
			}
		}catch(System.NullReferenceException e){
		}
	}
	public void Attack(){ // menyerang
		if(rabbit != null && ame != null) {
			ame.Attack();
			return;
		}

		// The Taunt lock below runs before the clip check, so it is reapplied on every frame of
		// this state, even when no clip is set.
		EnemyController targetControllerTA = null;
		if(petController.target != null){
			targetControllerTA = petController.target.GetComponent<EnemyController>();
		
			if(petController.Goei == NpcYouhei.PetTokusei.Taunt){
				if(targetControllerTA != null) targetControllerTA.EnemyLockTarget(petController.gameObject);
			}
		}
		
		if(normalAttack.Count == 0 || normalAttack[petController.typeAttack].animation == null) return;	
		try{
			GetComponent<Animation>().Play(normalAttack[petController.typeAttack].animation.name);
			if(normalAttack[petController.typeAttack].speedTuning){
				// Example: atkSpd 200 and speedAnimation 1 give (200 / 100) / 1 = 2, double-speed
				// playback.
				GetComponent<Animation>()[normalAttack[petController.typeAttack].animation.name].speed = (playerStatus.statusCal.atkSpd / 100) / normalAttack[petController.typeAttack].speedAnimation;
			}else{
				GetComponent<Animation>()[normalAttack[petController.typeAttack].animation.name].speed = normalAttack[petController.typeAttack].speedAnimation;
			}
			// Attack runs every frame, so the latch keeps the hit to one per cycle. With
			// attackTimer 0.5 the hit fires on the first frame past the clip's midpoint and not
			// again until checkAttack clears.
			if(GetComponent<Animation>()[normalAttack[petController.typeAttack].animation.name].normalizedTime > normalAttack[petController.typeAttack].attackTimer && checkAttack == false){
				if(targetControllerTA != null){
					if(petController.Goei == NpcYouhei.PetTokusei.Hojo){
						// With int bounds, Random.Range excludes the upper bound, so the roll is 1
						// to 4. A roll of 2 sets sleepTimer 40, 3 sets poisonTimer 10, 4 turns the
						// target into a rabbit, and 1 falls to the final branch with sleepTimer
						// 20.
						int _petRandomSkill = Random.Range(1,5);
						if(_petRandomSkill == 2){ // tidur
							targetControllerTA.sleepTimer = 40;
							if(GameSetting.Instance.sleepEffect != null){
								Instantiate(GameSetting.Instance.sleepEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
						}else if(_petRandomSkill == 3){
							targetControllerTA.poisonTimer = 10;
						}else if(_petRandomSkill == 4){ // boneka kelinci/ transform ke kelinci
							AnimationManagerEnemy _ame = petController.target.GetComponent<AnimationManagerEnemy>();
							// Returning here leaves checkAttack false, so the roll runs again on
							// the next frame while the clip is still past attackTimer.
							if(_ame == null) // jika sudah boneka atau boss
								return;
							// Any earlier rabbit is destroyed first, so the target holds at most
							// one.
							if(_ame.rabbit != null) Destroy(_ame.rabbit);
							_ame.rabbit = (GameObject)Instantiate(GameSetting.Instance.rabbitObject, petController.target.transform.position, Quaternion.identity);
							// FindChild returns null when a child is missing. The rabbit prefab
							// therefore needs all three children, or the next call throws and the
							// catch below runs.
							_ame.rabbit.transform.FindChild("Minimap Sign").gameObject.SetActive(false);
							_ame.rabbit.transform.FindChild("DetectArea").gameObject.SetActive(false);
							_ame.rabbit.transform.FindChild("fake shadow").gameObject.SetActive(false);
							_ame.rabbit.GetComponent<EnemyController>().enabled = false;
							_ame.rabbit.GetComponent<DropItem>().enabled = false;
							_ame.rabbit.tag = "Untagged";
							// Fills the target manager's ame cache from its new rabbit, the same
							// way Update does for this class's own rabbit.
							if(_ame.ame == null) _ame.ame = _ame.rabbit.GetComponent<AnimationManagerEnemy>();

							targetControllerTA.rabbitTimer = 60;
							if(GameSetting.Instance.rabbitEffect != null){
								Instantiate(GameSetting.Instance.rabbitEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
							// The target's own meshes are hidden, so only the rabbit is visible at
							// that spot.
							for(int i = 0; i < targetControllerTA.modelMesh.Count; i++){
								if(targetControllerTA.modelMesh[i] != null){
									targetControllerTA.modelMesh[i].SetActive(false);
								}
							}
						}else{	// tidur
							targetControllerTA.sleepTimer = 20;
							if(GameSetting.Instance.sleepEffect != null){
								Instantiate(GameSetting.Instance.sleepEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
						}
						targetControllerTA.GetDamage(transform.gameObject, 0.0f, 0.0f, 0.0f,null,null,PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f); // cuma trigger hit
					}else if(petController.Goei == NpcYouhei.PetTokusei.Kaihuku){
						// nambah health yg punya 
						playerOyaStatus.statusCal.hp += (int)(playerOyaStatus.statusCal.hp * 0.15f);
						// The gain is 15% of current hp, truncated, then clamped. Example: hp 100
						// with hpMax 110 gains 15 to reach 115, then is clamped to 110.
						if (playerOyaStatus.statusCal.hp > playerOyaStatus.hpMax)
							playerOyaStatus.statusCal.hp = playerOyaStatus.hpMax;
						if(GameSetting.Instance.healEffect != null){
							Instantiate(GameSetting.Instance.healEffect, rootObject.transform.position, rootObject.transform.rotation);
						}

						// heal tetangga
						GameObject[] petObjs = GameObject.FindGameObjectsWithTag("Pet");
						// Every Pet-tagged object with a PlayerStatus below hpMax gets the same
						// 15% gain, including this pet if it carries that tag.
						for(int i = 0; i < petObjs.Length; i++){
							PlayerStatus target_petstatus = petObjs[i].GetComponent<PlayerStatus>();
							if(target_petstatus != null){
								if(target_petstatus.statusCal.hp < target_petstatus.hpMax){
									target_petstatus.statusCal.hp += (int)(target_petstatus.statusCal.hp * 0.15f);
									if (target_petstatus.statusCal.hp > target_petstatus.hpMax)
										target_petstatus.statusCal.hp = target_petstatus.hpMax;
									if(GameSetting.Instance.healEffect != null){
										Instantiate(GameSetting.Instance.healEffect, petObjs[i].transform.position, petObjs[i].transform.rotation);
									}
								}
							}
						}
						
						targetControllerTA.GetDamage(transform.gameObject, 0.0f, 0.0f, 0.0f,null,null,PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f); // cuma trigger hit
					}else if(petController.Goei == NpcYouhei.PetTokusei.Taunt){
						// targetControllerTA is already non-null in this branch. The Taunt pet
						// therefore only re-locks the target and deals no damage.
						if(targetControllerTA != null) targetControllerTA.EnemyLockTarget(petController.gameObject);
					}else{
						// Only a pet with none of the three listed roles deals real damage,
						// passing statusCal.hit as the second value.
						targetControllerTA.GetDamage(transform.gameObject, playerStatus.statusCal.atk * normalAttack[petController.typeAttack].multipleDamage, playerStatus.statusCal.hit, normalAttack[petController.typeAttack].flichValue, normalAttack[petController.typeAttack].attackFX, normalAttack[petController.typeAttack].soundFX,
						                              PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f);
					}
				}else{
					// With no enemy component on the pet's target, the hit goes to the hero's
					// current target as a chest instead, if the hero still targets a chest.
					TakarabakoController trkbkTA = heroController.target != null ? heroController.target.GetComponent<TakarabakoController>() : null;
					if(trkbkTA != null) trkbkTA.GetDamage(transform.gameObject, playerStatus.statusCal.atk * normalAttack[petController.typeAttack].multipleDamage, playerStatus.statusCal.hit, normalAttack[petController.typeAttack].flichValue, normalAttack[petController.typeAttack].attackFX, normalAttack[petController.typeAttack].soundFX);
				}
				// Reached by every branch except the rabbit early return. It closes the latch
				// until the clip passes 0.9.
				checkAttack = true;
			}
			// Checked in the same frame as the hit, so a cycle still ends even when attackTimer is
			// above 0.9. WaitAttack hands control back to PetController, and clearing the latch
			// readies the next swing.
			if(GetComponent<Animation>()[normalAttack[petController.typeAttack].animation.name].normalizedTime > 0.9f){
				petController.ctrlAnimState = PetController.ControlAnimationState.WaitAttack;
				checkAttack = false;
			}
		}catch(System.NullReferenceException e){
			// Clearing the latch lets a frame that failed mid-hit retry the hit later in the same
			// clip.
			checkAttack = false;
		}
	}
	/// <summary>
	/// Mirrors Attack with the criticalAttack list and stronger effects: sleep 60 or 30, poison 15,
	/// rabbit 120, and 10000 in place of statusCal.hit. Unlike Attack, the Hojo, Kaihuku and plain
	/// branches also lock the target onto the pet before GetDamage.
	/// </summary>
	public void CriticalAttack(){ // menyerang kritis
		if(rabbit != null && ame != null) {
			ame.CriticalAttack();
			return;
		}

		EnemyController targetControllerCA = null;
		if(petController.target != null){
			targetControllerCA = petController.target.GetComponent<EnemyController>();
			
			if(petController.Goei == NpcYouhei.PetTokusei.Taunt){
				if(targetControllerCA != null) targetControllerCA.EnemyLockTarget(petController.gameObject);
			}
		}

		if(criticalAttack.Count == 0 || criticalAttack[petController.typeAttack].animation == null) return;
		try{
			GetComponent<Animation>().Play(criticalAttack[petController.typeAttack].animation.name);
			if(criticalAttack[petController.typeAttack].speedTuning){
				GetComponent<Animation>()[criticalAttack[petController.typeAttack].animation.name].speed = (playerStatus.statusCal.atkSpd / 100) / criticalAttack[petController.typeAttack].speedAnimation;
			}else{
				GetComponent<Animation>()[criticalAttack[petController.typeAttack].animation.name].speed = criticalAttack[petController.typeAttack].speedAnimation;
			}
			if(GetComponent<Animation>()[criticalAttack[petController.typeAttack].animation.name].normalizedTime > criticalAttack[petController.typeAttack].attackTimer && checkAttack == false){
				if(targetControllerCA != null){
					if(petController.Goei == NpcYouhei.PetTokusei.Hojo){
						int _petRandomSkill = Random.Range(1,5);
						if(_petRandomSkill == 2){ // tidur
							targetControllerCA.sleepTimer = 60;
							if(GameSetting.Instance.sleepEffect != null){
								Instantiate(GameSetting.Instance.sleepEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
						}else if(_petRandomSkill == 3){
							targetControllerCA.poisonTimer = 15;
						}else if(_petRandomSkill == 4){ // boneka kelinci/ transform ke kelinci
							AnimationManagerEnemy _ame = petController.target.GetComponent<AnimationManagerEnemy>();
							if(_ame == null) // jika sudah boneka atau boss
								return;
							if(_ame.rabbit != null) Destroy(_ame.rabbit);
							_ame.rabbit = (GameObject)Instantiate(GameSetting.Instance.rabbitObject, petController.target.transform.position, Quaternion.identity);
							_ame.rabbit.transform.FindChild("Minimap Sign").gameObject.SetActive(false);
							_ame.rabbit.transform.FindChild("DetectArea").gameObject.SetActive(false);
							_ame.rabbit.transform.FindChild("fake shadow").gameObject.SetActive(false);
							_ame.rabbit.GetComponent<EnemyController>().enabled = false;
							_ame.rabbit.GetComponent<DropItem>().enabled = false;
							_ame.rabbit.tag = "Untagged";
							if(_ame.ame == null) _ame.ame = _ame.rabbit.GetComponent<AnimationManagerEnemy>();
							
							targetControllerCA.rabbitTimer = 120;
							if(GameSetting.Instance.rabbitEffect != null){
								Instantiate(GameSetting.Instance.rabbitEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
							for(int i = 0; i < targetControllerCA.modelMesh.Count; i++){
								if(targetControllerCA.modelMesh[i] != null){
									targetControllerCA.modelMesh[i].SetActive(false);
								}
							}
						}else{	// tidur
							targetControllerCA.sleepTimer = 30;
							if(GameSetting.Instance.sleepEffect != null){
								Instantiate(GameSetting.Instance.sleepEffect, petController.target.transform.position, petController.target.transform.rotation);
							}
						}
						targetControllerCA.EnemyLockTarget(petController.gameObject);
						targetControllerCA.GetDamage(transform.gameObject, 0.0f, 0.0f, 0.0f,null,null,PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f); // cuma trigger hit
					}else if(petController.Goei == NpcYouhei.PetTokusei.Kaihuku){
						// nambah health yg punya
						playerOyaStatus.statusCal.hp += (int)(playerOyaStatus.statusCal.hp * 0.15f);
						if (playerOyaStatus.statusCal.hp > playerOyaStatus.hpMax)
							playerOyaStatus.statusCal.hp = playerOyaStatus.hpMax;
						if(GameSetting.Instance.healEffect != null){
							Instantiate(GameSetting.Instance.healEffect, rootObject.transform.position, rootObject.transform.rotation);
						}

						// heal tetangga
						GameObject[] petObjs = GameObject.FindGameObjectsWithTag("Pet");
						for(int i = 0; i < petObjs.Length; i++){
							PlayerStatus target_petstatus = petObjs[i].GetComponent<PlayerStatus>();
							if(target_petstatus != null){
								if(target_petstatus.statusCal.hp < target_petstatus.hpMax){
									target_petstatus.statusCal.hp += (int)(target_petstatus.statusCal.hp * 0.15f);
									if (target_petstatus.statusCal.hp > target_petstatus.hpMax)
										target_petstatus.statusCal.hp = target_petstatus.hpMax;
									if(GameSetting.Instance.healEffect != null){
										Instantiate(GameSetting.Instance.healEffect, petObjs[i].transform.position, petObjs[i].transform.rotation);
									}
								}
							}
						}

						targetControllerCA.EnemyLockTarget(petController.gameObject);
						targetControllerCA.GetDamage(transform.gameObject, 0.0f, 0.0f, 0.0f,null,null,PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f); // cuma trigger hit
					}else if(petController.Goei == NpcYouhei.PetTokusei.Taunt){
						if(targetControllerCA != null) targetControllerCA.EnemyLockTarget(petController.gameObject);
					}else{
						targetControllerCA.EnemyLockTarget(petController.gameObject);
						targetControllerCA.GetDamage(transform.gameObject, playerStatus.statusCal.atk * criticalAttack[petController.typeAttack].multipleDamage, 10000.0f, criticalAttack[petController.typeAttack].flichValue, criticalAttack[petController.typeAttack].attackFX, criticalAttack[petController.typeAttack].soundFX,
						                              PlayerSkill.AddKouka.None,0.0f,PlayerSkill.AddKouka.None,0.0f);
					}
				}else{
					// Same chest fallback as Attack. heroController is always set here, because
					// Update skips the frame until the Player object exists.
					TakarabakoController trkbkCA = heroController.target != null ? heroController.target.GetComponent<TakarabakoController>() : null;
					if(trkbkCA != null) trkbkCA.GetDamage(transform.gameObject, playerStatus.statusCal.atk * criticalAttack[petController.typeAttack].multipleDamage, 10000.0f, criticalAttack[petController.typeAttack].flichValue, criticalAttack[petController.typeAttack].attackFX, criticalAttack[petController.typeAttack].soundFX);
				}
				checkAttack = true;
			}
			if(GetComponent<Animation>()[criticalAttack[petController.typeAttack].animation.name].normalizedTime > 0.9f){
				petController.ctrlAnimState = PetController.ControlAnimationState.WaitAttack;
				checkAttack = false;
			}
		}catch(System.NullReferenceException e){
			checkAttack = false;
		}
	}
	public void TakeAttack(){ // diserang
		if(rabbit != null && ame != null) {
			ame.TakeAttack();
			return;
		}
		// Uses typeTakeAttack as the index. Only an empty list is guarded, so the index must be in
		// range.
		if(takeAttack.Count == 0 || takeAttack[petController.typeTakeAttack].animation == null) return;
		try{
			GetComponent<Animation>().CrossFade(takeAttack[petController.typeTakeAttack].animation.name);
			GetComponent<Animation>()[takeAttack[petController.typeTakeAttack].animation.name].speed = takeAttack[petController.typeTakeAttack].speedAnimation;
			// Past 0.9, control returns to WaitAttack only when the pet has a target and
			// getSkillTarget is true, otherwise to Idle. This state applies no damage or effects.
			if(GetComponent<Animation>()[takeAttack[petController.typeTakeAttack].animation.name].normalizedTime > 0.9f){
				if(petController.target != null && petController.getSkillTarget == true){
					petController.ctrlAnimState = PetController.ControlAnimationState.WaitAttack;
				}else{
					petController.ctrlAnimState = PetController.ControlAnimationState.Idle;
				}
			}
		}catch(System.NullReferenceException e){
		}
	}

	public void Cast(){ // cast skill
		checkAttack = false;
		// Unlike the other states, this has no rabbit forwarding.
		if(cast.animation == null) return;
		GetComponent<Animation>().CrossFade(cast.animation.name);
		GetComponent<Animation>()[cast.animation.name].speed = cast.speedAnimation;
	}

	public void Death(){ // death
		if(rabbit != null && ame != null) {
			ame.Death();
			return;
		}
		// With no death clip, DeadReset runs at once.
		if(death.animation == null){
			petController.DeadReset();
			return;
		}
		try{
			checkAttack = false;
			GetComponent<Animation>().CrossFade(death.animation.name);
			GetComponent<Animation>()[death.animation.name].speed = death.speedAnimation;
			// DeadReset runs on every frame the clip is past 0.9, for as long as this state stays
			// assigned.
			if(GetComponent<Animation>()[death.animation.name].normalizedTime > 0.9f){
				petController.DeadReset();
			}
		}catch(System.NullReferenceException e){
		}
	}

	// skill
	public void ActiveSkill(){
		// Nothing here checks skillSetup, its clip or the Animation component, and there is no
		// rabbit forwarding. All three must be set before this state runs.
		GetComponent<Animation>().Play(skillSetup.animationSkill.name);

		if(skillSetup.speedTuning){
			GetComponent<Animation>()[skillSetup.animationSkill.name].speed = (playerStatus.statusCal.atkSpd / 100) / skillSetup.speedAnimation;
		}else{
			GetComponent<Animation>()[skillSetup.animationSkill.name].speed = skillSetup.speedAnimation;
		}

		// Setting the latch at activeTimer is the only effect in this method. The latch stays set
		// until the clip passes 0.9.
		if(GetComponent<Animation>()[skillSetup.animationSkill.name].normalizedTime > skillSetup.activeTimer && checkAttack == false){
			checkAttack = true;
		}
		
		if(GetComponent<Animation>()[skillSetup.animationSkill.name].normalizedTime > 0.9f){
			petController.ctrlAnimState = PetController.ControlAnimationState.WaitAttack;
			checkAttack = false;
		}
	}
}
