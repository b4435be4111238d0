/*
 * Runs a per-frame check that fires once a player whose HeroController targets this object's root
 * comes within 4 units. It then plays an effect, calls the root's TakarabakoController.EnemyDead
 * and applies rewards: capped HP recovery, a move-speed buff timer and removal of an item from the
 * GUI_Menu found by the "GUI" tag. References are fetched lazily in Update, so the check waits
 * until the GUI object and the controller both exist.
 */
using UnityEngine;

public class TakarabakoArea : MonoBehaviour {

	[HideInInspector]
	public TakarabakoController controller;

	//取ると解除されるアイテムのID（解除しない場合は0）
	public int kesu_Item_Id;

	public GameObject effect;

	//回復HP
	public int fueruHp;
	//移動速度UP時間
	public float moveSpeedUpTime;

	private TakarabakoStatus status;

	private GameObject getTheMainGUI;
	private GUI_Menu getTheGui_menu;

	void Start () {
		controller = transform.root.GetComponent<TakarabakoController>();
		status = transform.root.GetComponent<TakarabakoStatus>();
	}

	void Update () {
		if(transform.root.position.y <= 1) return;

		if(getTheMainGUI == null){
			getTheMainGUI = GameObject.FindWithTag("GUI");
			if(getTheMainGUI == null) return;
		}

		if(getTheGui_menu == null){
			getTheGui_menu = getTheMainGUI.GetComponent<GUI_Menu>();
			if(getTheGui_menu == null) return;
		}

		if(status == null){
			status = transform.root.GetComponent<TakarabakoStatus>();
		}

		// When the controller has to be fetched here, the rest of the frame is skipped, so the
		// proximity check begins on the next frame.
		if(controller == null){
			controller = transform.root.GetComponent<TakarabakoController>();
			return;
		}

		Collider[] objs = Physics.OverlapSphere(transform.position, 4.0f);
		for(int i = 0; i < objs.Length; i++){
			GameObject obj = objs[i].gameObject;
			if(obj.tag == "Player"){

				// A player targeting anything else ends the whole Update for this frame, so
				// colliders later in the array are not checked either.
				if(obj.GetComponent<HeroController>().target != transform.root.gameObject){
					return;
				}

				if(obj.GetComponent<PlayerStatus>().status.hp > 0){

					if(effect != null){
						Instantiate(effect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
					}
			
					//倒す
					controller.EnemyDead();

					PlayerStatus playerStatus = obj.GetComponent<PlayerStatus>();

					//HP回復
					if(fueruHp > 0){
						// Example: hp 80 plus fueruHp 50 with hpMax 100 gives 130, which is
						// clamped to 100.
						playerStatus.statusCal.hp += fueruHp;

						if(playerStatus.statusCal.hp > playerStatus.hpMax){
							playerStatus.statusCal.hp = playerStatus.hpMax;
						}
					}

					//移動速度UP
					if(moveSpeedUpTime > 0){
						playerStatus.moveSpeedBuffTimer = moveSpeedUpTime;
					}

					//アイテム解除
					if(kesu_Item_Id != 0){
						LostItem(kesu_Item_Id);
					}

					// Leaving the loop here gives the rewards once per frame, even if more player
					// colliders overlap.
					break;
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider c){
	}

	void OnTriggerExit(Collider c){
	}

	//アイテム削除
	private void LostItem(int trigger_Item_ID){
		int loseCount = 0;

		//クエストアイテムのループ
		for (int i = 0; i < 504; i++) {
			//クエストアイテムが空になっているか調べる
			if(getTheGui_menu.quest_item[i].item_id <= 0){
				loseCount += 1;
				if(loseCount > 24) {
					break;
				}
			}else{
				loseCount = 0;
			}

			if(getTheGui_menu.quest_item[i].item_id == trigger_Item_ID && getTheGui_menu.quest_item[i].item_id > 999){
				getTheGui_menu.quest_item[i].item_amount = 0;

				getTheGui_menu.quest_item[i].item_id = 0;
				getTheGui_menu.quest_item[i].item_amount = 0;
				getTheGui_menu.quest_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
				getTheGui_menu.quest_item[i].equipmentType = Item_Data.Equipment_Type.Null;

				return;
			}
		}

		//バッグのループ
		for (int i = 0; i < 48; i++) {
			if(getTheGui_menu.bag_item[i].item_id == trigger_Item_ID && getTheGui_menu.bag_item[i].item_id > 999){
				getTheGui_menu.bag_item[i].item_amount = 0;

				getTheGui_menu.bag_item[i].item_id = 0;
				getTheGui_menu.bag_item[i].item_amount = 0;
				getTheGui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
				getTheGui_menu.bag_item[i].equipmentType = Item_Data.Equipment_Type.Null;

				return;
			}
		}
	}

	private bool drawGizmos;

	/// <summary>
	/// sceneビューでの表示
	/// </summary>
	[ExecuteInEditMode]
	void OnDrawGizmosSelected () {
//確認用
			if (drawGizmos){
				Gizmos.color = new Color(1, 0, 0, 0.3f);
				Gizmos.DrawSphere(transform.position, GetComponent<SphereCollider>().radius);
			}
	}

}
