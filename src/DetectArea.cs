/*
 * Drives the sensing zone of an NPC or monster. Each frame it looks up and caches the player, the
 * GUI menu and components on its own root object. It then reads the GUI's relation table, indexed
 * by the creature's function, to decide whether to show a quest sign, open a facility window, give
 * a greeting or threat, trade items, or pick a target. A radius-4 overlap sphere in Update handles
 * the player and charmed fights, while trigger enter and exit callbacks handle contact aggression
 * through CheckFuction and AggroRensa. The dispShop flag, reset by ShopOk after a delay, keeps
 * windows from reopening every frame. CheckAgain reschedules itself every 10 seconds to clear the
 * quest-sign and trade flags.
 */
using UnityEngine;
using System.Collections.Generic;

public class DetectArea : MonoBehaviour {

	//イベントを発生させるアイテムとそのイベントで手に入るアイテム
	[System.Serializable]
	public class Trigger_Items
	{
		/// <summary>
		/// Item the player must hold for a paid trade. The value -1 instead means the drop is given
		/// free whenever the player holds none of it. Zero is skipped by the greeting loop, and the
		/// greeting writes 0 after a free drop so that it happens once.
		/// </summary>
		public int trigger_Item_ID = 0;
		/// <summary>
		/// Item spawned by DroppingItem when the entry fires; for a -1 entry it is also the item
		/// whose absence is tested.
		/// </summary>
		public int drop_Item_ID = 0;
	}
	public List<Trigger_Items> triggerItems = new List<Trigger_Items> ();
	[HideInInspector]
	public EnemyController controller;
	private EnemyStatus status;
	private DropItem dropItem;
	private GameObject getTheMainGUI;
	private GUI_Menu getTheGui_menu;
	private GameObject getTheRootObject;
	private HeroController getTheHeroController;
	private bool drawGizmos = false;
	private GameObject iGUI;
	private iGUICode_BreemVillage iGUIScript;
	/// <summary>
	/// Cleared whenever a window or comment opens and set back by ShopOk 4 or 5 seconds later, so
	/// one approach opens a window once instead of every frame.
	/// </summary>
	private bool dispShop = true;
	/// <summary>
	/// True removes the whole stack of the handed-over item; false removes one unit, so an amount
	/// of 3 leaves 2.
	/// </summary>
	public bool AllLost = true;

	/// <summary>
	/// Allows at most one paid trade until CheckAgain clears it.
	/// </summary>
	private bool boolDropedCheck = false;
	public GameObject item_Obj_Pref;
	public GameObject DepopMeAndPop;
	public GameObject PopMeAndDepop;
	/// <summary>
	/// Counts down only in Update frames that pass the height check; OnTriggerEnter ignores
	/// contacts until it drops to zero.
	/// </summary>
	private float startTimer = 3f;
	/// <summary>
	/// Marks the quest-sign decision as made, so it runs at most once per CheckAgain cycle.
	/// </summary>
	private bool CheckQuestSign = false;

	// Use this for initialization
	void Start () {
		dispShop = true;
	}
	// Update is called once per frame
	void Update () {


		// With the root at or below height 1, all of Update is skipped, including the startTimer
		// countdown.
		if (transform.root.position.y <= 1) {

			return;

		}

		startTimer -= Time.deltaTime;


		// Each missing reference is fetched on demand and several fetches end the frame early, so
		// the full behaviour starts only after a few frames.
		if (getTheRootObject == null) {

			getTheRootObject = GameObject.FindWithTag ("Player");

			if (getTheRootObject == null) {

				return;

			}

			getTheHeroController = getTheRootObject.GetComponent<HeroController> ();

		}

		if (status == null) {

			status = transform.root.GetComponent<EnemyStatus> ();

		}

		if (controller == null) {

			controller = transform.root.GetComponent<EnemyController> ();

			// Returning right after this assignment pushes the DropItem lookup, and everything
			// after it, to a later frame.
			return;

		} else {

			if (dropItem == null) {

				dropItem = transform.root.GetComponent<DropItem> ();

				return;

			}

		}

		if (getTheMainGUI == null)
		{ // メインGUIがNULLなら
			getTheMainGUI = GameObject.FindWithTag("GUI");
			
			if (getTheMainGUI == null) {

				return;

			}

			getTheGui_menu =
				getTheMainGUI.GetComponent<GUI_Menu>();
		}


		// The Anyone slot of the relation table is forced to 100 every frame, overriding any other value
		// written there.
		getTheGui_menu.fuction[(int)EnemyStatus.Fuction.Anyone] = 100;
		// Quest-sign decision, made only after the hero reports it has loaded.
		if (getTheMainGUI != null && dropItem != null && !CheckQuestSign && getTheHeroController.flgLoaded) {

			// Creatures that will be replaced by DepopMeAndPop show a sign above relation 40; all
			// others need at least 70 plus a matching trigger entry.
			if (DepopMeAndPop != null) {

				if (getTheGui_menu.fuction [(int)status.fuction] > 40) {

						dropItem.MakeQuestSign ();
						CheckQuestSign = true;
						Invoke ("CheckAgain", 10f);
						return;

				}

			} else {

				if (getTheGui_menu.fuction [(int)status.fuction] >= 70) {

					// The first matching entry wins: a -1 entry matches when the player lacks its
					// drop item, and any other entry matches when the player holds its trigger
					// item.
					for (int i = 0; i < triggerItems.Count; i++) {
						if (triggerItems [i].trigger_Item_ID == -1) {  //トリガーにFFFFが入ってた時の処理
							if (!HaveItemCheckStart (triggerItems [i].drop_Item_ID)) { 
								dropItem.MakeQuestSign (); 
								CheckQuestSign = true;
								Invoke ("CheckAgain", 10f);
								return;
							}
						} else {
							if (HaveItemCheckStart (triggerItems [i].trigger_Item_ID)) {
								dropItem.MakeQuestSign (); 
								CheckQuestSign = true;
								Invoke ("CheckAgain", 10f);
								return;
							}
						}
					}
				}

			}

			// Reached when no sign was made; the decision is still marked done and is retried
			// after CheckAgain clears the flag.
			CheckQuestSign = true;
			Invoke ("CheckAgain", 10f);

		}


		// The proximity scan runs only while there is no target, and the loop below stops as soon
		// as one is chosen.
		if (controller.target == null)
		{
			Collider[] hitColliders = Physics.OverlapSphere(transform.position, 4);
			int i = 0;
			while (i < hitColliders.Length) {

				GameObject detectObject = hitColliders [i].gameObject;

				if (detectObject.tag == "Player") { //敵味方を絞り込む段階
					//バフの有無ここから

					bool canAttack = true;

					// canAttack false means the player cannot be attacked; these two buffs, or a
					// Vampolos zombie facing a Vampolos, force the friendly branch even at low
					// relation.
					if (getTheHeroController.CheckBuff ("WIZ", 2006) > -1
					    || getTheHeroController.CheckBuff ("CLR", 2007) > -1) {
						canAttack = false;

					}
				
					if (status.fuction == EnemyStatus.Fuction.Vampolos) {
						if(getTheHeroController.GetZombie() != null){
							if(getTheHeroController.GetZombie().GetComponent<EnemyStatus>().enemyNameEng == "Vampolos"){
								canAttack = false;
							}
						}
					}
				
					//バフの有無ここまで
					
					if (getTheGui_menu.fuction [(int)status.fuction] >= 70 && getTheHeroController.GetZombie () == null || !canAttack) {
									//特殊、金庫、銀行の処理ここから 
						if(!controller.chaseTarget
						   && !getTheHeroController.flgAttacking
						  )
						{
											
												// Friendly branch, entered with relation 70 or more
												// and no zombie, or whenever canAttack is false,
												// because && binds tighter than ||. Instance IDs are
												// compared as strings, and unless the hero has
												// targeted this root the frame ends with dispShop
												// reset. Walking past an NPC without selecting it
												// therefore opens nothing.
												if(getTheHeroController.target == null || 
											   getTheHeroController.target.GetInstanceID() + "" !=
											   (transform.root.gameObject.GetInstanceID() + ""))
												{
													dispShop = true;
													return;
							}
												
					// The facility type picks the window. Each branch faces the player, stops the
					// hero, opens its window and starts the ShopOk cooldown. If dispShop is false,
					// a facility NPC does nothing and the scan moves on.
					if (controller.kubun == EnemyController.Kubun.Shop){ // ショップ施設

						if (dispShop == true){

						dispShop = false;
						controller.LookAtTarget(getTheRootObject.transform.position);
						getTheHeroController.ResetMove();
						// Only slot 0 of the shop table is used; it receives the item list from
						// the root's NpcShop.
						getTheGui_menu.itemShop[0].itemID = 
							transform.root.GetComponent<NpcShop>().itemID;
						getTheGui_menu.itemShop[0].openItemShop = true;
						Invoke("ShopOk", 4.0f);

						return;

						}
					
						

					} else if (controller.kubun == EnemyController.Kubun.Souko){ // 倉庫施設

						if (dispShop == true) {
						
						dispShop = false;
						controller.LookAtTarget(getTheRootObject.transform.position);
						getTheHeroController.ResetMove();
						getTheGui_menu.soukoWinDisp = true;
						Invoke("ShopOk", 4.0f);

						return;
						
						}

					
						

					} else if (controller.kubun == EnemyController.Kubun.Bind){ // 冒険の宿施設

						if (dispShop == true) {
						
						dispShop = false;
						controller.LookAtTarget(getTheRootObject.transform.position);
						getTheHeroController.ResetMove();
						getTheGui_menu.bindWinDisp = true;
						Invoke("ShopOk", 4.0f);

						return;

						}

					
						

					} else if (controller.kubun == EnemyController.Kubun.Youhei){ // 兵舎施設
						if (dispShop == true) {

							// The iGUI object is fetched once and cached for both the Youhei and
							// Hakobi branches.
							if (this.iGUI == null) {
									this.iGUI = GameObject.FindWithTag("iGUI");
									iGUIScript = iGUI.GetComponent("iGUICode_BreemVillage") as iGUICode_BreemVillage;
							}
							NpcYouhei yh = transform.root.GetComponent<NpcYouhei>();
							iGUIScript.AskYouhei (yh.youheiStatus);

						dispShop = false;
						controller.LookAtTarget (getTheRootObject.transform.position);
						getTheHeroController.ResetMove ();
						getTheGui_menu.youheiWinDisp = true;
						Invoke ("ShopOk", 4.0f);

						return;

						}

					
						

					}else if (controller.kubun == EnemyController.Kubun.Hakobi){ // 運搬施設
						if (dispShop == true) {

							if (this.iGUI == null) {
								this.iGUI = GameObject.FindWithTag("iGUI");
								iGUIScript = iGUI.GetComponent("iGUICode_BreemVillage") as iGUICode_BreemVillage;
							}
							NpcHakobi hk = transform.root.GetComponent<NpcHakobi>();
							iGUIScript.AskHakobi (hk);

							dispShop = false;
							controller.LookAtTarget (getTheRootObject.transform.position);
							getTheHeroController.ResetMove ();
							getTheGui_menu.hakobiWinDisp = true;
							Invoke ("ShopOk", 4.0f);

							return;

						}




					} else if(dispShop == true && detectObject.GetComponent<PlayerStatus>().status.hp > 0)
						{ // そうではないならちゃんとあいさつ

							for(int trgItem = 0; trgItem < triggerItems.Count; trgItem++) {

								// A positive trigger ID trades the held item for the drop through
								// HaveItemCheck, which also opens the comment window.
								if(triggerItems[trgItem].trigger_Item_ID > 0 && !boolDropedCheck)
								{
									if(HaveItemCheck(triggerItems[trgItem].trigger_Item_ID, trgItem))
									{
										boolDropedCheck = true;
										return;
									}	
								
								} else if(triggerItems[trgItem].trigger_Item_ID == -1 && !boolDropedCheck)
								{//FFFFに設定されていたときの処理
									// A -1 entry gives its drop free when the player has none of
									// it. The comment text is emptied first because DroppingItem
									// appends to it, and the entry is zeroed so it fires only
									// once.
									if(!HaveItemCheckStart(triggerItems[trgItem].drop_Item_ID))
									{
										getTheGui_menu.commentStr = string.Empty;
										DroppingItem(triggerItems[trgItem].drop_Item_ID);
										triggerItems[trgItem].trigger_Item_ID = 0;

										return;
									}
								
								}

							}

							// The greeting needs a non-empty comment; lang 1 selects the Japanese
							// text and any other value the English text.
							if (status.commentStr != null
							    && status.commentStr != string.Empty) 
								{

								dispShop = false;
								controller.LookAtTarget (getTheRootObject.transform.position);
								getTheHeroController.ResetMove ();

										if(getTheHeroController.lang == 1)
										{

											getTheGui_menu.commentStr = status.commentStr;

										} else {

											getTheGui_menu.commentStr = status.commentStrEng;

										}

								getTheGui_menu.commentWinDisp = true;
								Invoke("ShopOk", 4.0f);

								//馬イベント用　自分がケツ叩いたら馬が動いて皆に命令出す
								KeibaPosSetting horse = transform.root.GetComponent<KeibaPosSetting>();

								// Each object tagged Enemy whose name contains Mob_Tougyu(Clone)
								// is switched to the Enemy function and has its NpcMovePoint
								// enabled.
								if(horse != null) 
								{
												
												horse.Kaketa = true;
											GameObject[] tougyu = GameObject.FindGameObjectsWithTag("Enemy");
											for(int t = 0; t < tougyu.Length; t++) {

													if(tougyu[t].name.IndexOf("Mob_Tougyu(Clone)") >= 0) {

															tougyu[t].GetComponent<EnemyStatus>().fuction = EnemyStatus.Fuction.Enemy;
															//Npc_MovePointじゃないと跳ね飛ばされない
															tougyu[t].GetComponent<NpcMovePoint>().enabled = true;
													}
											}

								}

								//馬イベントおわり

								if(DepopMeAndPop != null)
								{
									// Replacement: the root is hidden, the DepopMeAndPop prefab is
									// spawned 0.8 units higher at the same spot, and the root is
									// destroyed at the end.
									transform.root.gameObject.SetActive(false);
									GameObject newPet = GameObject.Instantiate(DepopMeAndPop, 
									          new Vector3(transform.root.position.x, 
									          transform.root.position.y + 0.8f, 
									            transform.root.position.z), Quaternion.identity) as GameObject;
									newPet.SetActive(true);

									PetController pc = newPet.GetComponent<PetController>();
									if(pc != null)
									{
										pc.depopTimer = 10000000000;
										pc.cost = 0;
										
													//戦争中なら動き回る
													if(controller.warFlg)
													{
															//動作移動をチャンプマートの周辺4箇所に変更
															newPet.GetComponent<NpcMovePoint>().movePoints[0] = new Vector3(
															Random.Range(-38f, 57f), newPet.transform.position.y,
															Random.Range(-77f, -4f));
															
															// During war the four move points are drawn at
															// random with x from -38 to 57 and z from -77 to -4,
															// keeping the pet's current height.
															newPet.GetComponent<NpcMovePoint>().movePoints[1] = new Vector3(
															Random.Range(-38f, 57f), newPet.transform.position.y,
															Random.Range(-77f, -4f));
															
															newPet.GetComponent<NpcMovePoint>().movePoints[2] = new Vector3(
															Random.Range(-38f, 57f), newPet.transform.position.y,
															Random.Range(-77f, -4f));
															
															newPet.GetComponent<NpcMovePoint>().movePoints[3] = new Vector3(
															Random.Range(-38f, 57f), newPet.transform.position.y,
															Random.Range(-77f, -4f));
															//重要
															newPet.GetComponent<NpcMovePoint>().loopMoving = true;

													}

											        //PopMeAndDepopを反映させる
													if(newPet.GetComponent<NpcMovePoint>() != null)
													{
														// PopMeAndDepop is passed on to the new object's
														// NpcMovePoint when it has one.
														newPet.GetComponent<NpcMovePoint>().PopMeAndDepop = PopMeAndDepop;
													}
								}
									newPet.SetActive(true);
									Destroy(transform.root.gameObject);
									
								}
										return; // 挨拶おわり


							
						}

							
						}


						}
					

					} else if(getTheGui_menu.fuction [(int)status.fuction] > 40 && getTheHeroController.GetZombie () == null || !canAttack) {


						// Threat branch. In practice it covers relation 41 to 69 with no zombie,
						// since a false canAttack was already taken by the friendly branch. It
						// follows the same targeting and cooldown rules as the greeting but uses
						// the hate comment.
						if(dispShop == true 
						   && !controller.chaseTarget
						   && !getTheHeroController.flgAttacking
						   )
						{
							
							if(getTheHeroController.target == null || 
							   getTheHeroController.target.GetInstanceID() + "" !=
							   (transform.root.gameObject.GetInstanceID() + ""))
							{
								dispShop = true;
								return;
							}
							
							// A threat is shown only to a living player and only if a hate comment
							// is set.
							if(detectObject.GetComponent<PlayerStatus>().status.hp > 0
							   && status.commentHateStr != null
							   && status.commentHateStr != string.Empty)
							{
								
								dispShop = false;
								controller.LookAtTarget(getTheRootObject.transform.position);
								getTheHeroController.ResetMove();
								
								if(getTheHeroController.lang == 1)
								{
									
									getTheGui_menu.commentStr = status.commentHateStr;

								} else {

									getTheGui_menu.commentStr = status.commentHateStrEng;

								}


								getTheGui_menu.commentWinDisp = true;
								Invoke("ShopOk", 4.0f);


								if(DepopMeAndPop != null)
								{
									transform.root.gameObject.SetActive(false);
									GameObject newPet = GameObject.Instantiate(DepopMeAndPop, 
									                                           new Vector3(transform.root.position.x, 
									            transform.root.position.y + 0.8f, 
									            transform.root.position.z), Quaternion.identity) as GameObject;
									newPet.SetActive(true);
									
									PetController pc = newPet.GetComponent<PetController>();
									if(pc != null)
									{
										pc.depopTimer = 10000000000;
										pc.cost = 0;
										
										//戦争中なら動き回る
										if(controller.warFlg)
										{
											//動作移動をチャンプマートの周辺4箇所に変更
											newPet.GetComponent<NpcMovePoint>().movePoints[0] = new Vector3(
												Random.Range(-38f, 57f), newPet.transform.position.y,
												Random.Range(-77f, -4f));
											
											newPet.GetComponent<NpcMovePoint>().movePoints[1] = new Vector3(
												Random.Range(-38f, 57f), newPet.transform.position.y,
												Random.Range(-77f, -4f));
											
											newPet.GetComponent<NpcMovePoint>().movePoints[2] = new Vector3(
												Random.Range(-38f, 57f), newPet.transform.position.y,
												Random.Range(-77f, -4f));
											
											newPet.GetComponent<NpcMovePoint>().movePoints[3] = new Vector3(
												Random.Range(-38f, 57f), newPet.transform.position.y,
												Random.Range(-77f, -4f));
											//重要
											newPet.GetComponent<NpcMovePoint>().loopMoving = true;
											
										}
										
										//PopMeAndDepopを反映させる
										if(newPet.GetComponent<NpcMovePoint>() != null)
										{
											newPet.GetComponent<NpcMovePoint>().PopMeAndDepop = PopMeAndDepop;
										}
									}
									newPet.SetActive(true);
									Destroy(transform.root.gameObject);
									
								}

								return; // 威嚇おわり
								
								
								
							}
						}

						
					}
				

				} else if(detectObject.tag == "Enemy") {


					// Against other creatures the scan acts only while charmed. A NoAggro creature
					// ends the frame, and any other nature targets the first overlapping enemy
					// that is not its own root.
					if(controller.charmTimer > 0f)
					{

						if(controller.nature == EnemyController.EnemyNature.NoAggro) {

							return;
							
						} else {
							
							// The collider's own transform is compared with the root, so a hit on
							// a child collider of this creature is not excluded here.
							if(!(transform.root).Equals(detectObject.transform))
							{
							controller.target = detectObject.gameObject;
							controller.chaseTarget = true;
							}
						}
						
						
					}

					
				}
				
				// The index advances only while no target is set; once one is chosen the scan
				// stops.
				if(controller.target == null) {
					i ++;
				} else {
					break;
				}
				
			}
			
			
		} // Collider配列ここまで


	}

	/// <summary>
	/// Clears both per-cycle flags and reschedules itself, so after the first call it repeats every
	/// 10 seconds. CancelInvoke first merges extra pending calls from Update or DroppingItem into
	/// one.
	/// </summary>
	private void CheckAgain() {

		CheckQuestSign = false;
		boolDropedCheck = false;
		CancelInvoke ("CheckAgain");
		Invoke ("CheckAgain", 10f);
	}

	/// <summary>
	/// Read-only ownership test used for quest signs and free drops. It scans quest slots 0 to 503,
	/// then the 48 bag slots. Only IDs above 999 can match, so an argument of 0 or -1 always yields
	/// false.
	/// </summary>
	public bool HaveItemCheckStart(int trigger_Item_ID) {

		// Fetches the GUI on demand, since this can run before Update has cached it.
		if(getTheMainGUI == null) {
			
			getTheMainGUI = GameObject.FindWithTag("GUI");
			getTheGui_menu =
				getTheMainGUI.GetComponent<GUI_Menu>();
		}
		int amari = 0;
		for(int k = 0; k < 504; k++)
		{//クエストアイテム検索（24個余ったらおわり）
			
			if(getTheGui_menu.quest_item[k].item_id <= 0) {
				amari++;
				// The quest scan stops after 25 empty slots in a row. For example, with slots 0 to
				// 2 filled and slots 3 onward empty, amari reaches 25 at slot 27 and the loop
				// breaks.
				if(amari > 24) {
					
					break;
					
				}
			} else {
				amari = 0;
			}
			
			if(getTheGui_menu.quest_item[k].item_id == trigger_Item_ID &&
			   getTheGui_menu.quest_item[k].item_id > 999)
			{
				
				return true;
				
			}
		}
		for(int j = 0; j < 48; j++) {
			if(getTheGui_menu.bag_item[j].item_id == trigger_Item_ID &&
			   getTheGui_menu.bag_item[j].item_id > 999) {
				
				return true;
				
			}
			
		}

		return false;

	}

	/// <summary>
	/// Uses the same search as HaveItemCheckStart, but the first match is consumed and fires the
	/// drop for the entry at intDropIndex. If nothing matches, it returns false and changes
	/// nothing.
	/// </summary>
	private bool HaveItemCheck(int trigger_Item_ID, int intDropIndex)
	{

		int amari = 0;
		for(int k = 0; k < 504; k++)
		{//クエストアイテム検索（24個余ったらおわり）
			
			if(getTheGui_menu.quest_item[k].item_id <= 0) {
				amari++;
				if(amari > 24) {
					
					break;
					
				}
			} else {
				amari = 0;
			}
			
			if(getTheGui_menu.quest_item[k].item_id == trigger_Item_ID &&
			   getTheGui_menu.quest_item[k].item_id > 999)
			{

				dispShop = false;
				controller.LookAtTarget(getTheRootObject.transform.position);
				getTheHeroController.ResetMove();

				Item_Data.Item item = Item_Data.instance.Get_Item(getTheGui_menu.quest_item[k].item_id);

				if(getTheHeroController.lang == 1) {
					
					// commentStr is replaced here, and DroppingItem then appends the received
					// line, so the window shows both.
					getTheGui_menu.commentStr = item.item_Name + "を渡しました\n";
					
				} else {
					
					getTheGui_menu.commentStr = "Gave the " + item.item_NameEng + "\n";
					
				}

				getTheGui_menu.quest_item[k].item_amount--;
				if(AllLost == true){
					
					getTheGui_menu.quest_item[k].item_amount = 0;
					
				}

				// An emptied slot is fully reset so later scans read it as free.
				if(getTheGui_menu.quest_item[k].item_amount <= 0)
				{
					
					getTheGui_menu.quest_item[k].item_id = 0;
					getTheGui_menu.quest_item[k].item_amount = 0;
					getTheGui_menu.quest_item[k].addItemEffect = GUI_Menu.AddItemEffect.None;
					getTheGui_menu.quest_item[k].equipmentType =  Item_Data.Equipment_Type.Null;

				}

				DroppingItem(triggerItems[intDropIndex].drop_Item_ID);
				return true;
				
			}
		}
		for(int j = 0; j < 48; j++)
		{
			if(getTheGui_menu.bag_item[j].item_id == trigger_Item_ID &&
			   getTheGui_menu.bag_item[j].item_id > 999)
			{
				
				dispShop = false;
				controller.LookAtTarget(getTheRootObject.transform.position);
				getTheHeroController.ResetMove();

				Item_Data.Item item = Item_Data.instance.Get_Item(getTheGui_menu.bag_item[j].item_id);

				if(getTheHeroController.lang == 1) {
					
					getTheGui_menu.commentStr = item.item_Name + "を渡しました\n";
					
				} else {
					
					getTheGui_menu.commentStr = "Gave the " + item.item_NameEng + "\n";
					
				}

				getTheGui_menu.bag_item[j].item_amount--;
				if(AllLost == true){
					
					getTheGui_menu.bag_item[j].item_amount = 0;
					
				}

				if(getTheGui_menu.bag_item[j].item_amount <= 0)
				{
					
					getTheGui_menu.bag_item[j].item_id = 0;
					getTheGui_menu.bag_item[j].item_amount = 0;
					getTheGui_menu.bag_item[j].addItemEffect = GUI_Menu.AddItemEffect.None;
					getTheGui_menu.bag_item[j].equipmentType =  Item_Data.Equipment_Type.Null;

				}

				DroppingItem(triggerItems[intDropIndex].drop_Item_ID);

				return true;
				
			}
			
		}

		return false;


	}

	private void DroppingItem(int drop_Item_ID)
	{
		// Spawns the drop one unit above this object and sets its item ID before adding it to the
		// inventory.
		GameObject clone_Item_Obj = GameObject.Instantiate(item_Obj_Pref, transform.position + (Vector3.up * 1),
		                                                  Quaternion.identity) as GameObject;
		Item_Obj clone_Script = clone_Item_Obj.GetComponent<Item_Obj>();
		                                                  
		                                                  
		clone_Script.item_id = drop_Item_ID;
		clone_Script.SetItem();

		Item_Data.Item item = Item_Data.instance.Get_Item(drop_Item_ID);

		if(getTheHeroController.lang == 1) {
			
			getTheGui_menu.commentStr += item.item_Name + "を受け取りました\n";
			
		} else {
			
			getTheGui_menu.commentStr += "You got the " + item.item_NameEng + "\n";
			
		}

		getTheGui_menu.commentWinDisp = true;
		Invoke("ShopOk", 5.0f);

		// If Pickup_Item accepts the item, the world copy is destroyed; otherwise it stays in the
		// scene.
		if(getTheGui_menu.Pickup_Item(clone_Script) == true)
		{
			Destroy(clone_Item_Obj);
		}

		// The hero's attack is reset, the quest sign is removed, the hero is aimed at this root,
		// and trading reopens 10 seconds later through CheckAgain.
		getTheHeroController.ResetAttack();
		dropItem.RemoveQuestSign();
		getTheHeroController.target = (transform.root).gameObject;
		
		Invoke ("CheckAgain", 10f);

	}

	/// <summary>
	/// Ends the window cooldown started by the branches that call Invoke("ShopOk").
	/// </summary>
	private void ShopOk()
	{
		
		dispShop = true;
	}
	
	/// <summary>
	/// Contact handling: ground hits set HitGround, player or pet contact can start a chase, and
	/// creature contact resolves through charm, CheckFuction or AggroRensa. Contacts in the first
	/// seconds, before startTimer runs out, are ignored.
	/// </summary>
	void OnTriggerEnter(Collider c) {


		if (startTimer > 0f) {
			return;
		}

		if(getTheMainGUI == null) {
			
			getTheMainGUI = GameObject.FindWithTag("GUI");
			getTheGui_menu =
				getTheMainGUI.GetComponent<GUI_Menu>();
		}
		
		
		if(getTheRootObject == null) {
			
			getTheRootObject = GameObject.FindWithTag("Player");
			getTheHeroController = getTheRootObject.GetComponent<HeroController>();
			
		}
		
		
		// This uses this object's own height against 0, while Update tests the root's height
		// against 1.
		if(transform.position.y <= 0) {

			return;

		}

		
		if(status == null) {
			
			status = transform.root.GetComponent<EnemyStatus>();
			
		}
		
		if(controller == null) {
			
			controller = transform.root.GetComponent<EnemyController>();
			
		}

		
		if(c.gameObject.tag == "Ground") {

			controller.HitGround = true;

		}
		
		
		if(c.gameObject.tag == "Player" || c.gameObject.tag == "Pet") {
			
			if(controller.target == null )
			{

				
				// Contact is hostile in three cases: relation is 40 or less with no zombie out,
				// the nature is SuperWild, or a zombie is out and this creature's function is not
				// Zonbie.
				if(getTheHeroController.GetZombie () == null && 
				   getTheGui_menu.fuction [(int)status.fuction] <= 40
				   || controller.nature == EnemyController.EnemyNature.SuperWild
				   || getTheHeroController.GetZombie () != null && 
				   status.fuction != EnemyStatus.Fuction.Zonbie)
				{

					bool canAttack = true;
					
					// The first matching condition disables the attack. The buff checks apply only
					// when no zombie is out, and sleep or rabbit timers block it in any case.
					if(getTheHeroController.CheckBuff("ASN", 2004) > -1
					   && getTheHeroController.GetZombie () == null)
					{
						//蜃気楼のまとい=2004
						canAttack = false;

					} else if(getTheHeroController.CheckBuff("ASN", 2006) > -1
					          && getTheHeroController.GetZombie () == null) 
					{
						//石化には効かない
						canAttack = false;

					} else if(getTheHeroController.CheckBuff("WIZ", 2004) > -1
					          && getTheHeroController.GetZombie () == null) 
					{
						canAttack = false;

					} else if(getTheHeroController.CheckBuff("WIZ", 2006) > -1
					          && getTheHeroController.GetZombie () == null) 
					{
						//時停めの呪文=2006
						canAttack = false;

					} else if(controller.sleepTimer > 0f || controller.rabbitTimer > 0f) {

						canAttack = false;
					}else if(status.fuction == EnemyStatus.Fuction.Vampolos) {
						if(getTheHeroController.GetZombie() != null){
							if(getTheHeroController.GetZombie().GetComponent<EnemyStatus>().enemyNameEng == "Vampolos"){
								canAttack = false;
							}
						}
					}
				
					
					// Only Wild or SuperWild natures chase on contact; other natures only compute
					// canAttack.
					if(controller.nature == EnemyController.EnemyNature.Wild 
					   || controller.nature == EnemyController.EnemyNature.SuperWild) {
						
						if(canAttack) {
							
						controller.target = c.gameObject;
						controller.chaseTarget = true;
						
						}
						
					}
				}
				
			}
			
			
		} else if(c.gameObject.tag == "Enemy") {
			
			
		// A charmed creature, or one for which CheckFuction reports hostility, targets the other
		// only if it has no target yet; otherwise AggroRensa may copy a same-function neighbour's
		// target.
		EnemyStatus es = c.gameObject.GetComponent<EnemyStatus>();
			if(es != null) {//魅了の場合と、敵対する場合と、仲間の怒りに触れた場合

			
				if(controller.charmTimer > 0f
				   || CheckFuction(es))
				{
	
					if(controller.target == null) {
						
						controller.target = c.gameObject;
						controller.chaseTarget = true;
						
					}
					
				} else {
				
					AggroRensa(c);

				}

		 }
		}
		
	}



	
	/// <summary>
	/// Repeats the creature-versus-creature handling when a collider leaves the zone. It does
	/// nothing before controller is cached, for SuperWild natures, or at a height of 0 or below.
	/// </summary>
	void OnTriggerExit(Collider c) {
		
		if(controller == null) { //コンポーネントがなかったら

			return;
			
		}
		
		if(c.gameObject == null) { //コライダーがなかったら

			return;
			
		}
		
		if(controller.nature == EnemyController.EnemyNature.SuperWild) {
			
			return;
			
		}
		
		if(transform.position.y <= 0) {
			
			return;
			
		}
		
		
		if(c.gameObject.tag == "Enemy") {
			
			EnemyStatus es = c.gameObject.GetComponent<EnemyStatus>();
			if(es != null) {//魅了の場合と、敵対する場合と、仲間の怒りに触れた場合

				if(controller.charmTimer > 0f
				   || CheckFuction(es))
				{
					//ヘイトしているかどうかは確認せず、追尾する
					if(controller.target == null) {
						
						controller.target = c.gameObject;
						controller.chaseTarget = true;
						
					}
					
				} else {
					//ヘイト追尾。
					AggroRensa(c);
				}
			
		}
			
			
		} // Enemyここまで
		
	}



	/// <summary>
	/// A Wild creature adopts the target of a same-function neighbour that already has one,
	/// replacing its own target. Any current target with hp of 0 or less is then dropped, read from
	/// statusCal for players and from status for enemies.
	/// </summary>
	void AggroRensa(Collider c) {
		
		EnemyController ec = c.gameObject.GetComponent<EnemyController>();
		
		if(controller.nature == EnemyController.EnemyNature.Wild
		   && ec.target != null)
		{
			
			if(status.fuction == c.gameObject.GetComponent<EnemyStatus>().fuction)
			{
			

				controller.target = ec.target;
				controller.chaseTarget = true;
				
			}
			
		}
		
		
		if(controller.target != null){
			
			if(controller.target.tag == "Player") {
				
				if(controller.target.GetComponent<PlayerStatus>().statusCal.hp <= 0) {
					controller.target = null;
					controller.chaseTarget = false;
				}
				
			} else if(controller.target.tag == "Enemy") {
				
				if(controller.target.GetComponent<EnemyStatus>().status.hp  <= 0) {
					controller.target = null;
					controller.chaseTarget = false;
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Decides whether this creature (toFuction) attacks the other (fromFuction), and only Wild or
	/// SuperWild natures can return true. Any non-zero function attacks function 0, and the switch
	/// lists the other pairs. For example, own 3 against other 8 is true, own 8 against other 3 is
	/// also true, and own 7 against other 8 is false. Unlisted values return false.
	/// </summary>
	bool CheckFuction(EnemyStatus es) {

		int toFuction 
			= (int)status.fuction;
		
		int fromFuction 
			= (int)es.fuction;
		
		
		if(controller.nature != EnemyController.EnemyNature.Wild
		   && controller.nature != EnemyController.EnemyNature.SuperWild)
		{ 
			
			return false;
			
		}

		//ここから

		if(toFuction != 0 && fromFuction == 0) { // 人間以外のすべての機能の奴らは人間を襲う

				return true;

		}


		switch(toFuction) {	

		case 1: // ミミックはアイトプンに襲い掛かる

			if(fromFuction == 2) {

				return true;

			}
			
			break;
			

		case 2: // アイトプンはミミックに襲い掛かる

			if(fromFuction == 1) {

				return true;

			}
			
			break;

		case 3: // ウルフはカエルとタヌキを襲う
			
			if(fromFuction == 10) {
				
				return true;
				
			}

			if(fromFuction == 8) {
				
				return true;
				
			}
			
			break;
			
		case 4: // エルフはカメムシ、てんとう虫、大木、いも虫を襲う

			if(fromFuction == 8) {

				return true;

			}

			if(fromFuction == 6) {
				
				return true;
				
			}
			
			if(fromFuction == 7) {
				
				return true;
				
			}
			
			if(fromFuction == 9) {
				
				return true;
				
			}
			
			if(fromFuction == 10) {
				
				return true;
				
			}
			
			
			break;
			
		case 5: // 倉庫番はズレラを襲う
			
			if(fromFuction == 6) {

				return true;

			}

			break;
			
		case 6: // ズレラは倉庫番を襲う
			
			if(fromFuction == 5) {

				return true;

			}
			
			break;
			
		case 7: // てんとう虫はいも虫を襲う
			
			if(fromFuction == 9) {
				
				return true;
				
			}

			break;

		case 8: // タヌキはウルフ、カメムシ、カエル、オカメ、動物二茶を襲う
			
			if(fromFuction == 3) {
				
				return true;
				
			}

			if(fromFuction == 4) {
				
				return true;
				
			}

			if(fromFuction == 5) {
				
				return true;
				
			}
			
			if(fromFuction == 2) {
				
				return true;
				
			}
			
			if(fromFuction == 18) {
				
				return true;
				
			}
			
			break;
			
		case 9: // いも虫はてんとう虫を襲う
			
			if(fromFuction == 7) {
				
				return true;
				
			}
			
			break;
			
		case 10: // カエルはウルフを襲う
			
			if(fromFuction == 3) {
				
				return true;
				
			}

			break;



		case 11: // 犬はネコを襲う
			
			if(fromFuction == 12) {
				
				return true;
				
			}
			
			break;
			
		case 12: // ネコは犬を襲う
			
			if(fromFuction == 11) {
				
				return true;
				
			}
			
			break;
			

		}


		return false;

	}

	[ExecuteInEditMode()]
	void OnDrawGizmosSelected() {// 選択時に表示するアレ
		// Draws a translucent red sphere with the SphereCollider's radius when selected, but only
		// while drawGizmos is true.
		if (drawGizmos) {

			Gizmos.color = new Color(1, 0, 0, 0.3f);
			Gizmos.DrawSphere(transform.position,
			                  GetComponent<SphereCollider>().radius);
		}

	}
}
