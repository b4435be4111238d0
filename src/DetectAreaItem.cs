/*
 * Watches for the player near the root object; if the player carries any item listed in
 * triggerItems, that item is removed from the GUI_Menu inventory, a lost-item message is shown and
 * the hero is pointed at the root. If no item is taken that frame and DepopMeAndPop is set, the
 * root is replaced by a spawned copy of that prefab. Update also raises a quest sign through
 * DropItem when a trigger item is held or DepopMeAndPop is set. CheckQuestSign and boolDropedCheck
 * block repeats until CheckAgain clears them, which it then does every 10 seconds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DetectAreaItem : MonoBehaviour {
	[HideInInspector]
	public TakarabakoController controller;
	
	private DropItem dropItem;
	private GameObject getTheMainGUI;		// 主GUIコード取得
	private GUI_Menu getTheGui_menu;		// 主GUIコードメニュー取得
	private GameObject getTheRootObject = null;
	private HeroController getTheHeroController;
	private bool drawGizmos;
	
	private GameObject iGUI;						//v1.5.9
	private iGUICode_BreemVillage iGUIScript;		//v1.5.9
	
	//関数で判定するための変数
	private bool boolDropedCheck;
	
	public GameObject DepopMeAndPop;
	public GameObject PopMeAndDepop;
	public List<Trigger_Items> triggerItems = new List<Trigger_Items>();
	
	private bool CheckQuestSign = false;
	private bool dispShop = true;
	
	public bool AllLost = true;
	
	private float startTimer = 3.0f;

	private void Start( ) {
		dispShop = true;
	}

	private void Update() {
		// Nothing runs while the root sits at or below height 1.
		if( transform.root.position.y<=1.0f ) return;
			
		startTimer -= Time.deltaTime;
		
		// References are filled lazily, and each missing one ends the frame, so setup spreads over
		// several frames before any check runs.
		if( getTheRootObject == null ){
			getTheRootObject = GameObject.FindWithTag("Player");
			if( getTheRootObject == null ) return;

			getTheHeroController = getTheRootObject.GetComponent<HeroController>();
		}
		
		//最初の動作判定
		if( controller==null ){
			controller = transform.root.GetComponent<TakarabakoController>();
			return;
		}
		
		//最初の動作判定
		if( dropItem==null ){
			dropItem = transform.root.GetComponent<DropItem>();
			return;
		}
		
		if( getTheMainGUI == null ){									// GUIゲームオブジェクトが未取得の場合
			getTheMainGUI =GameObject.FindWithTag("GUI");				// GUIゲームオブジェクトをタグで取得
			if( getTheMainGUI == null ) return;							// GUIゲームオブジェクトが未取得の場合、処理を抜ける。
			getTheGui_menu = getTheMainGUI.GetComponent<GUI_Menu>();	// GUIゲームオブジェクトからコードを取得
		}
		
		// Rewritten every frame once the GUI is found.
		getTheGui_menu.fuction[(int)EnemyStatus.Fuction.Anyone]=100;		//v1.5.8
		
		//質問人完了判定v1.5.8
		if( getTheMainGUI!=null && dropItem!=null && CheckQuestSign==false && getTheHeroController.flgLoaded ){
			
			//質問人みたいなオブジェクトのパターン
			if( DepopMeAndPop!=null ){
				
				//質問人オブジェクトを飛ばす
				dropItem.MakeQuestSign();
				
				//一旦質問判定をONにして、質問ループを抜ける
				CheckQuestSign = true;
				Invoke("CheckAgain",10.0f);
				return;
			}
			else{
				// The sign is raised for the first trigger item found in the inventory, without
				// taking it.
				for(int j=0;j<triggerItems.Count;j++){
					if( HaveItemCheckStart( triggerItems[j].trigger_Item_ID ) ){
							
						//質問人オブジェクトを飛ばす
						dropItem.MakeQuestSign();
						
						//一旦質問判定をONにして、質問ループを抜ける
						CheckQuestSign = true;
						Invoke("CheckAgain",10.0f);
						return;
					}
				}
			}
				
			//一旦質問判定をONにして、質問ループを抜ける
			CheckQuestSign = true;
			// With no prefab and no held trigger item, no sign is raised, but the check still
			// waits for CheckAgain before running again.
			Invoke("CheckAgain",10.0f);
		}
		
		// The sphere is centred on this object, not the root, with a fixed radius of 2.
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 2.0f);
		int i = 0;
		while(i < hitColliders.Length){
			//親子兼用
			GameObject hitObject = hitColliders [i].gameObject;
			
			if(hitObject.tag=="Player"){
				for(int j=0;j<triggerItems.Count;j++){
					// IDs of 0 or less are skipped, and boolDropedCheck allows one item to be
					// taken until CheckAgain resets it.
					if( triggerItems[j].trigger_Item_ID>0 && boolDropedCheck==false && HaveItemCheck( triggerItems[j].trigger_Item_ID, j) ){
						boolDropedCheck = true;
						return;
					}
				}
				
				if( DepopMeAndPop!=null ){
					//「事象の地平面」２
					//２．オブジェクトを行動停止状態にして、
					//３．それに事象の地平面を与え（指定したオブジェクトを出現させて)、
					//４．指定したオブジェクトを出現完了
					
					transform.root.gameObject.SetActive(false);
					
					// The root is deactivated before the spawn and destroyed after it, so this
					// component stops once this frame ends.
					GameObject DepObject = (GameObject)Instantiate(DepopMeAndPop, new Vector3(transform.root.position.x,transform.root.position.y+0.8f,transform.root.position.z), Quaternion.identity);
						DepObject.SetActive(true);
					PetController petCont = DepObject.GetComponent<PetController>();
					if(petCont!=null){
						// A PetController on the spawned object gets a very large depop timer and
						// zero cost, and its NpcMovePoint, if any, receives PopMeAndDepop.
						petCont.depopTimer = 10000000000.0f;
						petCont.cost = 0;
						if( DepObject.GetComponent<NpcMovePoint>()!=null ){
							DepObject.GetComponent<NpcMovePoint>().PopMeAndDepop = PopMeAndDepop;
						}
					}
						
						DepObject.SetActive(true);
					
					Destroy( transform.root.gameObject );
					return;
					
				}
				
			}
			
			i++;
		}
	}
	
	/// <summary>
	/// CancelInvoke removes every pending CheckAgain, so the several Invoke calls in this class
	/// merge into one 10-second cycle that keeps rescheduling itself.
	/// </summary>
	private void CheckAgain(){
		CheckQuestSign = false;
		boolDropedCheck = false;
		
		CancelInvoke("CheckAgain");
		Invoke("CheckAgain",10.0f);
	}
	
	/// <summary>
	/// Read-only twin of HaveItemCheck, used for the quest sign; it finds the GUI itself when
	/// Update has not yet done so.
	/// </summary>
	public bool HaveItemCheckStart( int trigger_Item_ID ){
		if( getTheMainGUI == null ){											// GUIゲームオブジェクトが未取得の場合
			getTheMainGUI =GameObject.FindWithTag("GUI");						// GUIゲームオブジェクトをタグで取得
			getTheGui_menu = getTheMainGUI.GetComponent<GUI_Menu>();			// GUIゲームオブジェクトからコードを取得
		}
		
		int intZeroCheck = 0;
			
		// The scan stops after 25 empty slots in a row: with slots 0–9 filled and the rest empty,
		// the count reaches 25 at slot 34 and later slots are never read.
		for(int i=0;i<504;i++){ // アイテムセーブ数　496+必須QuestID8
			//0アイテムが連続する最後の判定
			if( getTheGui_menu.quest_item[i].item_id <= 0 ){
				intZeroCheck++;
				if( intZeroCheck > 24 ){
					break;
				}
			}
			else{
				intZeroCheck = 0;
			}
			
			//トリガーになるアイテムを持っているか？判定
			if(trigger_Item_ID==getTheGui_menu.quest_item[i].item_id  && getTheGui_menu.quest_item[i].item_id>999 ){
				return true;
			}
		}
		
		//カバンに入っているものをチェック
		for(int i=0;i<48;i++){
			//イベントに必要なアイテムを持っているか？判定
		    if(trigger_Item_ID==getTheGui_menu.bag_item[i].item_id && getTheGui_menu.bag_item[i].item_id>999 ){
				return true;
			}
		}
		return false;
	}
	
	//v1.4.1
	private bool HaveItemCheck( int trigger_Item_ID, int intDropIndex ){
		int intZeroCheck = 0;
			
		for(int i=0;i<504;i++){ // アイテムセーブ数　496+必須QuestID8
			//0アイテムが連続する最後の判定
			if( getTheGui_menu.quest_item[i].item_id <= 0 ){
				intZeroCheck++;
				if( intZeroCheck > 24 ){
					break;
				}
			}
			else{
				intZeroCheck = 0;
			}
			
			//トリガーになるアイテムを持っているか？判定
			if(trigger_Item_ID==getTheGui_menu.quest_item[i].item_id && getTheGui_menu.quest_item[i].item_id>999 ){
				dispShop = false;
				
				//キャラを止める
				getTheHeroController.ResetMove();
				
				Item_Data.Item itemData = Item_Data.instance.Get_Item( getTheGui_menu.quest_item[i].item_id );
				// A lang value of 1 picks the Japanese name; any other value picks the English
				// one.
				if( getTheHeroController.lang==1 ){
					getTheGui_menu.commentStr = itemData.item_Name+"を失いました\n";
				}
				else{
					getTheGui_menu.commentStr = "Lost the "+itemData.item_NameEng+"\n";
				}
				getTheGui_menu.quest_item[i].item_amount--;
				
				//Allロストであれば、アイテム数をゼロにする
				if( AllLost ){
					getTheGui_menu.quest_item[i].item_amount = 0;
				}
				
				// An emptied slot is reset fully so it reads as empty to the zero-run scans.
				if(getTheGui_menu.quest_item[i].item_amount<=0){
					getTheGui_menu.quest_item[i].item_id=0;
					getTheGui_menu.quest_item[i].item_amount = 0;
					getTheGui_menu.quest_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
					getTheGui_menu.quest_item[i].equipmentType = Item_Data.Equipment_Type.Null;
				}

				DroppingItem();
				return true;
			}
		}
		
		//カバンに入っているものをチェック
		for(int i=0;i<48;i++){
			//イベントに必要なアイテムを持っているか？判定
		    if( trigger_Item_ID==getTheGui_menu.bag_item[i].item_id && getTheGui_menu.bag_item[i].item_id>999  ){
				
				dispShop = false;
				//キャラを止める
				getTheHeroController.ResetMove();
				
				Item_Data.Item itemData = Item_Data.instance.Get_Item( getTheGui_menu.bag_item[i].item_id );
				if( getTheHeroController.lang==1 ){
					getTheGui_menu.commentStr = itemData.item_Name+"を失いました\n";
				}
				else{
					getTheGui_menu.commentStr = "Lost the "+itemData.item_NameEng+"\n";
				}
				getTheGui_menu.bag_item[i].item_amount--;
				
				//Allロストであれば、アイテム数をゼロにする
				if( AllLost ){
					getTheGui_menu.bag_item[i].item_amount = 0;
				}
				
				if(getTheGui_menu.bag_item[i].item_amount<=0){
					getTheGui_menu.bag_item[i].item_id=0;
					getTheGui_menu.bag_item[i].item_amount=0;
					getTheGui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
					getTheGui_menu.bag_item[i].equipmentType = Item_Data.Equipment_Type.Null;
				}

				DroppingItem();
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Shows the message window, allows dispShop again after 5 seconds, removes the quest sign and
	/// makes the root the hero's target.
	/// </summary>
	private void DroppingItem(){
		getTheGui_menu.commentWinDisp = true;
		Invoke("ShopOk",5.0f);
		
		getTheHeroController.ResetAttack();
		
		//落としたのでマーク削除
		dropItem.RemoveQuestSign();
		getTheHeroController.target = this.transform.root.gameObject;
		
		//フラグ切り替え
		Invoke("CheckAgain",10.0f);
	}
	
	void ShopOk(){
		dispShop = true;
	}
	
	[ExecuteInEditMode]
	private void OnDrawGizmosSelected() {
		// Draws a translucent red sphere using the radius of this object's SphereCollider, only
		// while drawGizmos is true.
		if( drawGizmos ){
			Gizmos.color = new Color(1.0f, 0.0f, 0f, 0.3f);
			Gizmos.DrawSphere (transform.position, GetComponent<SphereCollider>().radius);
		}
	}
	
		/// <summary>
		/// Serializable so the triggerItems list can be edited in the Inspector.
		/// </summary>
		[Serializable]
		public class Trigger_Items {
			public int trigger_Item_ID;
		}	
}
