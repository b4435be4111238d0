/*
 * Handles the menu's bag, equipment, hotkey-bar and skill-panel clicks, all working on item and
 * slot arrays held by gui_menu. ItemUse_Click reads the bag entry at gui_menu.indexInventory. Ids
 * 1001–1999 go through ItemEquip_Click, which either swaps the piece into an equipment slot or
 * links the entry to one of six hotkey slots, and a linked item is then used under a 60-second
 * recast. Other ids run their own effect: experience, drunk or kimaia timers, home-point binding,
 * a Vampolos disguise for hero and pets, pet spawning, a delayed return to a bind point, or class
 * unlocks. Skill buttons also write gui_menu.indexInventory, so the two kinds of handler share
 * that selection index.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
	/// <summary>
	/// Entries whose amount ends below one are emptied at the end; most branches, but not all,
	/// reach that cleanup and the Bag_Enable redraw.
	/// </summary>
	public void ItemUse_Click (iGUIButton caller)
	{
		int intIndex = gui_menu.indexInventory;
		if (( (gui_menu.bag_item[intIndex].item_id >= 1001) && (gui_menu.bag_item[intIndex].item_id <= 1999) ))
		{
			// The result is a hotkey slot 0–5 when the entry is already linked or has just been
			// linked. It is -1 when the piece went into an equipment slot or all six hotkey slots
			// were taken, and in that case nothing is used here.
			int intHotKeySlo = ItemEquip_Click(caller);
			if (( (intHotKeySlo > -1) ))
			{
				// The item is used only if the slot points at a bag entry, is marked as an item,
				// and that entry's recast timer has run down to zero or below.
				if (( (gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].linkIndex != - 1) && gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].isItem && (gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].linkIndex].recastTimer <= 0f) ))
				{
					heroController.iGUIClicked = true;
					heroController.resetCheckAttack();
					// The selection index is moved to the linked entry so that gui_menu's selected
					// entry matches the item whose id is passed to Use_Item.
					gui_menu.indexInventory = gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].linkIndex;
					if (( gui_menu.Use_Item(gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].linkIndex].item_id) ))
					{
						// The recast is set only when Use_Item reports success, so a failed use
						// can be tried again at once.
						gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intHotKeySlo].linkIndex].recastTimer = 60f;
					}
					heroController.iGUIClicked = false;
				}
			}
		}
		else
		{
			// Each id below has its own branch. An id that matches none changes nothing and falls
			// through to the shared cleanup.
			if (gui_menu.bag_item[intIndex].item_id == 3001)
			{			// L Red Potion
				gui_menu.bag_item[intIndex].item_amount -= 1;
				playerStatus.status.exp += 50f;
				// The bonus applies when CheckBuff returns a non-negative value. For example, 3001
				// gives 50 exp, or 70 with that buff; 3013 gives 100 or 150; 3014 gives 200 or
				// 300.
				if (heroController.CheckBuff("PAL", 3003) > -1)
				{			// Gungnir
					playerStatus.status.exp += 20f;
				}
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3013)
			{	// L Herb
				gui_menu.bag_item[intIndex].item_amount -= 1;
				playerStatus.status.exp += 100f;
				if (heroController.CheckBuff("PAL", 3003) > -1)
				{			// Gungnir
					playerStatus.status.exp += 50f;
				}
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3014)
			{	// L Herb Pack
				gui_menu.bag_item[intIndex].item_amount -= 1;
				playerStatus.status.exp += 200f;
				if (heroController.CheckBuff("PAL", 3003) > -1)
				{			// Gungnir
					playerStatus.status.exp += 100f;
				}
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3088)
			{	// Medicinal beer
				gui_menu.bag_item[intIndex].item_amount -= 1;
				// A negative timer is raised to zero before adding, so -5 becomes 30 rather than
				// 25. A positive remainder stacks: 10 seconds left becomes 40.
				if (heroController.drunkTimer < 0f)
				{
					heroController.drunkTimer = 0f;
				}
				heroController.drunkTimer += 30f;
				// The message branches close the bag and set the time scale back to 1 before
				// raising commentWinDisp, which shows commentStr.
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					gui_menu.commentStr = "\x9154\x3063\x6255\x3063\x305f";
				}
				else
				{
					gui_menu.commentStr = "Too drunk!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3089)
			{	// Manhattan
				gui_menu.bag_item[intIndex].item_amount -= 1;
				if (heroController.drunkTimer < 0f)
				{
					heroController.drunkTimer = 0f;
				}
				heroController.drunkTimer += 60f;
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					gui_menu.commentStr = "\x9154\x3063\x6255\x3063\x305f";
				}
				else
				{
					gui_menu.commentStr = "Too drunk!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3091)
			{	// Change HomePoint
				// The root number defaults to 1 when no value is stored. The current LoadScene is
				// saved as that root's BindScene, and its Basyo is set to "Bind". This branch does
				// not lower item_amount, so the entry stays.
				int intChangeRootNo = PlayerPrefs.GetInt("indexRootNo", 1);
				PlayerPrefs.SetString("BindScene["+intChangeRootNo+"]", PlayerPrefs.GetString("LoadScene"));
				PlayerPrefs.SetString("Basyo["+intChangeRootNo+"]", "Bind");
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					// This appends with += instead of assigning, so any text already in commentStr
					// stays in front of the message.
					gui_menu.commentStr += "\x30db\x30fc\x30e0\x30dd\x30a4\x30f3\x30c8\x3092\x5909\x66f4\x3057\x307e\x3057\x305f";
				}
				else
				{
					gui_menu.commentStr += "You changed Homepoint!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3096)
			{	// Kimaia
				gui_menu.bag_item[intIndex].item_amount -= 1;
				// The timer is assigned rather than added, so using a second dose resets it to 30
				// instead of stacking the way drunkTimer does.
				heroController.kimaiaTimer = 30f;
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					gui_menu.commentStr = "\x9154\x3063\x6255\x3063\x305f";
				}
				else
				{
					gui_menu.commentStr = "Too drunk!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3097)
			{	// Ambellsash
				gui_menu.bag_item[intIndex].item_amount -= 1;
				// The value of lightPower decides which way time jumps: at night (below 0.4) it is
				// set to 0.79, by day to 0.01.
				if (heroController.lightPower < 0.4f)
				{
					heroController.lightPower = 0.79f;
				}
				else
				{
					heroController.lightPower = 0.01f;
				}
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					gui_menu.commentStr = "\x534a\x65e5\x304c\x7d4c\x904e\x3057\x305f";
				}
				else
				{
					gui_menu.commentStr = "Half a day has passed!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3114)
			{	// VampolosCloak
				// LoadScene falls back to "TitleScene" when unset, and only the four listed maps
				// allow the cloak. Elsewhere the method returns early, before the amount cleanup
				// and Bag_Enable. Neither branch lowers item_amount.
				string strEnvironment = PlayerPrefs.GetString("LoadScene", "TitleScene");
				if (strEnvironment != "_map_66" && strEnvironment != "_map_69" && strEnvironment != "_map_72" && strEnvironment != "_map_74")
				{			// Vampolos 
					Bag.setEnabled(false);
					Time.timeScale = 1f;
					if (heroController.lang == 1)
					{
						gui_menu.commentStr = "\x30f4\x30a1\x30f3\x30dd\x30ed\x30b9\x306e\x30d5\x30fc\x30c9\x306f\x3053\x3053\x3067\x306f\x4f7f\x3048\x306a\x3044\x3002";
					}
					else
					{
						gui_menu.commentStr = "This item is not use here!";
					}
					gui_menu.commentWinDisp = true;
					return;
				}
				else
				{
					// An existing disguise is undone first: the saved body and sword are shown
					// again and the old copy is destroyed, so only one copy exists at a time.
					AnimationManager animationManager = rootObject.GetComponent<AnimationManager>();
					if (animationManager.zombie != null)
					{
						heroController.BeforeZombie.SetActive(true);
						heroController.BeforeSword.SetActive(true);
						GameObject.Destroy(animationManager.zombie);
					}
					if (heroController.targetEffect != null)
					{
						heroController.targetEffect.SetActive(false);
						GameObject.Destroy(heroController.targetEffect);
					}
					// Roots whose name starts with "SHM" and whose Body is hidden are turned back
					// with HensinOFF before the body check below.
					if (rootObject.name.Substring(0, 3) == "SHM")
					{
						if (rootObject.transform.FindChild("Body").gameObject.activeSelf != true)
						{
							rootObject.GetComponent<PlayerSkill>().HensinOFF();
						}
					}
					// Whichever of Body or BodyW is active is saved in BeforeZombie and hidden. If
					// both are active, BodyW is the one kept because it is checked last. The sword
					// is always saved and hidden.
					if (rootObject.transform.FindChild("Body").gameObject.activeSelf == true)
					{
						heroController.BeforeZombie = rootObject.transform.FindChild("Body").gameObject;
						rootObject.transform.FindChild("Body").gameObject.SetActive(false);
					}
					if (rootObject.transform.FindChild("BodyW").gameObject.activeSelf == true)
					{
						heroController.BeforeZombie = rootObject.transform.FindChild("BodyW").gameObject;
						rootObject.transform.FindChild("BodyW").gameObject.SetActive(false);
					}
					heroController.BeforeSword = rootObject.transform.FindChild("Sword").gameObject;
					rootObject.transform.FindChild("Sword").gameObject.SetActive(false);
					
					// A copy of vampolosObject is spawned at the hero. Its minimap sign, detect
					// area, shadow, EnemyController and DropItem are turned off and its tag is
					// cleared, so it serves only as a model. zombieTimer is set to 2000.
					animationManager.zombie = (GameObject)Instantiate(GameSetting.Instance.vampolosObject, rootObject.transform.position, Quaternion.identity);
					animationManager.zombie.transform.FindChild("Minimap Sign").gameObject.SetActive(false);
					animationManager.zombie.transform.FindChild("DetectArea").gameObject.SetActive(false);
					animationManager.zombie.transform.FindChild("fake shadow").gameObject.SetActive(false);
					animationManager.zombie.GetComponent<EnemyController>().enabled = false;
					animationManager.zombie.GetComponent<DropItem>().enabled = false;
					animationManager.zombie.tag = "Untagged";
					heroController.zombieTimer = 2000f;
					if (GameSetting.Instance.vampolosEffect != null)
					{
						Instantiate(GameSetting.Instance.vampolosEffect, rootObject.transform.position, rootObject.transform.rotation);
					}
					
					// Each Pet-tagged object that has both PetController and AnimationManagerPet
					// is disguised the same way: any earlier rabbit copy is destroyed, a new one
					// is spawned, ame is filled from it if unset, and the pet's own meshes are
					// hidden. Pets missing either component are skipped.
					GameObject[] petObjs = GameObject.FindGameObjectsWithTag("Pet");
					for (int i = 0; i < petObjs.Length; i++)
					{
						PetController petController = petObjs[i].GetComponent<PetController>();
						AnimationManagerPet aniController = petObjs[i].GetComponent<AnimationManagerPet>();
						
						if (petController != null && aniController != null)
						{
							if (aniController.rabbit != null)
							{
								GameObject.Destroy(aniController.rabbit);
							}
							aniController.rabbit = (GameObject)Instantiate(GameSetting.Instance.vampolosObject, petObjs[i].transform.position, Quaternion.identity);
							aniController.rabbit.transform.FindChild("Minimap Sign").gameObject.SetActive(false);
							aniController.rabbit.transform.FindChild("DetectArea").gameObject.SetActive(false);
							aniController.rabbit.transform.FindChild("fake shadow").gameObject.SetActive(false);
							aniController.rabbit.GetComponent<EnemyController>().enabled = false;
							aniController.rabbit.GetComponent<DropItem>().enabled = false;
							aniController.rabbit.tag = "Untagged";
							
							if (aniController.ame == null)
							{
								aniController.ame = aniController.rabbit.GetComponent<AnimationManagerEnemy>();
							}
							
							if (GameSetting.Instance.vampolosEffect != null)
							{
								Instantiate(GameSetting.Instance.vampolosEffect, petObjs[i].transform.position, petObjs[i].transform.rotation);
							}
							
							for (int x = 0; x < petController.modelMesh.Count; x++)
							{
								if (petController.modelMesh[x] != null)
								{
									petController.modelMesh[x].SetActive(false);
								}
							}
						}
					}
					
					Bag.setEnabled(false);
					Time.timeScale = 1f;
					if (heroController.lang == 1)
					{
						gui_menu.commentStr = "\x30f4\x30a1\x30f3\x30dd\x30ed\x30b9\x306e\x30d5\x30fc\x30c9\x3092\x307e\x3068\x3063\x305f";
					}
					else
					{
						gui_menu.commentStr = "You are wearing a hood of Vampolos!";
					}
					gui_menu.commentWinDisp = true;
				}
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3125)
			{	// Scythe
				gui_menu.bag_item[intIndex].item_amount -= 1;
				// The integer overload of Random.Range excludes its maximum, so fame rises by 2 to
				// 5.
				playerStatus.status.meisei += UnityEngine.Random.Range(2, 6);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				if (heroController.lang == 1)
				{
					gui_menu.commentStr = "\x3044\x304f\x3070\x304f\x304b\x306e\x540d\x58f0\x3092\x5f97\x305f";
				}
				else
				{
					gui_menu.commentStr = "I got a little bit of fame!";
				}
				gui_menu.commentWinDisp = true;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3015)
			{	// Pet Means
				// Ids 3015–3019 call SpawnPetAcs with 0–4 on the SpawnHero object. They return
				// before the cleanup and Bag_Enable, and do not lower item_amount.
				GameObject SpawnObj = GameObject.FindWithTag("SpawnHero");
				SpawnPointHero ScriptObj = SpawnObj.GetComponent<SpawnPointHero>();
				ScriptObj.SpawnPetAcs(0);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				return;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3016)
			{	// Pet Sundanal
				GameObject SpawnObj = GameObject.FindWithTag("SpawnHero");
				SpawnPointHero ScriptObj = SpawnObj.GetComponent<SpawnPointHero>();
				ScriptObj.SpawnPetAcs(1);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				return;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3017)
			{	// Pet Starm
				GameObject SpawnObj = GameObject.FindWithTag("SpawnHero");
				SpawnPointHero ScriptObj = SpawnObj.GetComponent<SpawnPointHero>();
				ScriptObj.SpawnPetAcs(2);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				return;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3018)
			{	// Pet Groling
				GameObject SpawnObj = GameObject.FindWithTag("SpawnHero");
				SpawnPointHero ScriptObj = SpawnObj.GetComponent<SpawnPointHero>();
				ScriptObj.SpawnPetAcs(3);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				return;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3019)
			{	// Pet Radel
				GameObject SpawnObj = GameObject.FindWithTag("SpawnHero");
				SpawnPointHero ScriptObj = SpawnObj.GetComponent<SpawnPointHero>();
				ScriptObj.SpawnPetAcs(4);
				Bag.setEnabled(false);
				Time.timeScale = 1f;
				return;
			}
			else if (gui_menu.bag_item[intIndex].item_id == 3012)
			{	// Book of Archaeology
				gui_menu.bag_item[intIndex].item_amount -= 1;
				// The time scale is set back to 1 first because Invoke's delay runs on scaled time
				// and would not elapse at a time scale of 0.
				Time.timeScale = 1f;
				Invoke("LoadScene", 0.1f);
			}
			else if (((gui_menu.bag_item[intIndex].item_id >= 3002) && (gui_menu.bag_item[intIndex].item_id <= 3011)))
			{	// Juruz - Lauphanon
				// Each use costs three. For example, 5 leaves 2, and the use button is then
				// switched off because fewer than 3 remain. The unlock key is id minus 3001, so
				// 3002 unlocks class 1 and 3011 unlocks class 10.
				gui_menu.bag_item[intIndex].item_amount -= 3;
				if (( gui_menu.bag_item[intIndex].item_amount < 3 ))
				{
					ItemUse.setEnabled(false);
				}
				PlayerPrefs.SetString("UnlockClass["+(gui_menu.bag_item[intIndex].item_id - 3001)+"]", "True");
			}
		}
		// Shared cleanup: an entry below one is reset to empty (id 0, no effect, no equipment
		// type), and the alert and selection panels are hidden.
		if (( gui_menu.bag_item[intIndex].item_amount < 1 ))
		{
			gui_menu.bag_item[intIndex].item_id = 0;
			gui_menu.bag_item[intIndex].item_amount = 0;
			gui_menu.bag_item[intIndex].addItemEffect = GUI_Menu.AddItemEffect.None;
			gui_menu.bag_item[intIndex].equipmentType = Item_Data.Equipment_Type.Null;
			BagAlert.setEnabled(false);
			BagSelect.setEnabled(false);
		}
		Bag_Enable(null);
	}
	/// <summary>
	/// This runs through Invoke after the 3012 item. It saves the scene, then keeps the player,
	/// every non-quest pet and any PetAcs object alive across the load. It undoes a disguise,
	/// points LoadScene at BindScene for intIndexRootNo (default "_map_21"), marks Basyo as "Bind",
	/// and loads "ChangeScene". The DontDestroyOnLoad calls must come before LoadLevel, or those
	/// objects would be destroyed with the old scene.
	/// </summary>
	private void LoadScene()
	{
		SaveScene();
		GameObject playerObj = GameObject.FindWithTag("Player");
		DontDestroyOnLoad(playerObj);
		GameObject[] petObjs = GameObject.FindGameObjectsWithTag("Pet");
		for (int i = 0; i < petObjs.Length; i++)
		{
			if (petObjs[i] != null)
			{ 
				if (petObjs[i].GetComponent<PetController>() != null)
				{ 
					if (!petObjs[i].GetComponent<PetController>().QuestFlag)
					{
						DontDestroyOnLoad(petObjs[i]);
					}
				}			
			}
		}
		GameObject acsObj = GameObject.FindWithTag("PetAcs");
		if (acsObj != null)
		{
			DontDestroyOnLoad(acsObj);
		}
		if (heroController.GetZombie() != null)
		{
			heroController.BeforeZombie.SetActive(true);
			heroController.BeforeSword.SetActive(true);
			GameObject.Destroy(heroController.GetZombie());
		}
		
		PlayerPrefs.SetString("LoadScene", PlayerPrefs.GetString("BindScene[" + intIndexRootNo + "]" , "_map_21"));
		PlayerPrefs.SetString("Basyo[" + intIndexRootNo + "]", "Bind");
		Application.LoadLevel("ChangeScene");
	}

	/// <summary>
	/// The equipment type comes from SelectionItem, and the bag entry comes from
	/// gui_menu.indexInventory. CheckSlotEquipment is called again for each access; it gives the
	/// same slot as long as SelectionItem does not change.
	/// </summary>
	public int ItemEquip_Click (iGUIButton caller)
	{
		int intReturn = -1;
		if (CheckSlotEquipment() != -1)
		{
			if (gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id == 0)
			{
				gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id = SelectionItem.item_id;
				gui_menu.slotEquipment_item[CheckSlotEquipment()].equipmentType = SelectionItem.equipmentType;
				gui_menu.slotEquipment_item[CheckSlotEquipment()].addItemEffect = SelectionItem.addItemEffect;
				gui_menu.bag_item[gui_menu.indexInventory].item_id = 0;
				gui_menu.bag_item[gui_menu.indexInventory].item_amount = 0;
				gui_menu.bag_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
				gui_menu.bag_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
			}
			else
			{
				// The worn piece is copied with amount 1 and its stats removed before the new
				// piece takes the slot. The bag entry is emptied before Pickup_Item runs, so it is
				// already free by then.
				Item_Obj newItem = new Item_Obj();
				newItem.item_id = gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id;
				newItem.equipmentType = gui_menu.slotEquipment_item[CheckSlotEquipment()].equipmentType;
				newItem.addItemEffect = gui_menu.slotEquipment_item[CheckSlotEquipment()].addItemEffect;
				newItem.item_amount = 1;
				gui_menu.RemoveStatEquipmentToPlayer(Item_Data.instance.Get_Item(gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id));
				gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id = SelectionItem.item_id;
				gui_menu.slotEquipment_item[CheckSlotEquipment()].equipmentType = SelectionItem.equipmentType;
				gui_menu.slotEquipment_item[CheckSlotEquipment()].addItemEffect = SelectionItem.addItemEffect;
				gui_menu.bag_item[gui_menu.indexInventory].item_id = 0;
				gui_menu.bag_item[gui_menu.indexInventory].item_amount = 0;
				gui_menu.bag_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
				gui_menu.bag_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
				gui_menu.Pickup_Item(newItem);
			}
			SummaryAttackSa.label.text = string.Empty;
			SummaryDefendSa.label.text = string.Empty;
			SummarySpeedSa.label.text = string.Empty;
			SummaryHitSa.label.text = string.Empty;
			MoveSpeedSa.label.text = string.Empty;
			CriticalSa.label.text = string.Empty;
			// Only the newly worn piece's stats are added here. The empty-slot path has nothing to
			// remove.
			gui_menu.AddStatEquipmentToPlayer(Item_Data.instance.Get_Item(gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id));
		}
		else
		{
			// A non-equippable item first looks for a hotkey slot already linked to this entry. If
			// none is found, it takes the first slot whose linkIndex is negative and links the two
			// in both directions. An amount of zero or less is raised to 1 before it is copied to
			// the slot.
			bool blnCheck = false;
			for (int i = 0; i < 6; i++)
			{
				if (( (gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex == gui_menu.indexInventory) && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem ))
				{
					blnCheck = true;
					intReturn = i;
					break;
				}
			}
			if (!blnCheck)
			{
				for (int i = 0; i < 6; i++)
				{
					if (( gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex < 0 ))
					{
						gui_menu.bag_item[gui_menu.indexInventory].linkIndex = i;
						gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex = gui_menu.indexInventory;
						gui_menu.hotKeySlot[0].hotKeyslot[i].isItem = true;
						if (( gui_menu.bag_item[gui_menu.indexInventory].item_amount <= 0 ))
						{
							gui_menu.bag_item[gui_menu.indexInventory].item_amount = 1;
						}
						gui_menu.hotKeySlot[0].hotKeyslot[i].item_amount = gui_menu.bag_item[gui_menu.indexInventory].item_amount;
						intReturn = i;
						break;
					}
				}
			}
		}
		// Every path ends by hiding the alert, equip and selection panels and redrawing the bag.
		BagAlert.setEnabled(false);
		ItemEquip.setEnabled(false);
		BagSelect.setEnabled(false);
		Bag_Enable(null);
		return intReturn;
	}

	/// <summary>
	/// The six hotkey-bar handlers pass slot indices 0–5 to BagTopItems_Click.
	/// </summary>
	public void BagTopItem1_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 0);
	}

	public void BagTopItem2_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 1);
	}

	public void BagTopItem3_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 2);
	}

	public void BagTopItem4_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 3);
	}

	public void BagTopItem5_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 4);
	}

	public void BagTopItem6_Click (iGUIImage caller)
	{
		BagTopItems_Click(caller, 5);
	}

	private void BagTopItems_Click (iGUIImage caller, int intIndex)
	{
		// The bag entry's back-link is cleared first, because the next line overwrites the slot's
		// linkIndex that locates that entry.
		if (( (gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex != -1) && gui_menu.hotKeySlot[0].hotKeyslot[intIndex].isItem ))
		{
			gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex].linkIndex = -1;
		}
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex = -1;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id = 0;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_amount = 0;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].addItemEffect = GUI_Menu.AddItemEffect.None;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].equipmentType = Item_Data.Equipment_Type.Null;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].typeSkill = GUI_Menu.TypeSkillHover.Null;
		Bag_Enable(null);
	}

	/// <summary>
	/// Maps SelectionItem's equipment type to an equipment slot: head 0, armor 1, right hand 2,
	/// left hand 3, shoes 4, accessory 5. Two_Hand shares slot 2 with Right_Hand, and any other
	/// type gives -1.
	/// </summary>
	private int CheckSlotEquipment ()
	{
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Head_Gear)
		{
			return 0;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Armor)
		{
			return 1;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Right_Hand)
		{
			return 2;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Left_Hand)
		{
			return 3;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Shoes)
		{
			return 4;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Accessory)
		{
			return 5;
		}
		if (SelectionItem.equipmentType == Item_Data.Equipment_Type.Two_Hand)
		{
			return 2;
		}
		return -1;
	}

	public void EquipSelectionEquip_Click (iGUIButton caller)
	{
		// With the bag full the piece stays on.
		if (!gui_menu.Pickup_Item(SelectionItem)) { return; }
		// Stats are removed only after the pickup succeeds, so a failed pickup leaves both the
		// stats and the slot unchanged.
		gui_menu.RemoveStatEquipmentToPlayer(Item_Data.instance.Get_Item(SelectionItem.item_id));
		if (CheckSlotEquipment() != -1)
		{
			gui_menu.slotEquipment_item[CheckSlotEquipment()].item_id = 0;
			gui_menu.slotEquipment_item[CheckSlotEquipment()].equipmentType = Item_Data.Equipment_Type.Null;
			gui_menu.slotEquipment_item[CheckSlotEquipment()].addItemEffect = GUI_Menu.AddItemEffect.None;
		}
		Bag_Enable(null);
	}

	public void ItemDrop2_Click (iGUIImage caller)
	{
		// Forwards with a null caller; ItemDrop_Click never reads its caller.
		ItemDrop_Click(null);
	}

	public void ItemDrop_Click (iGUIButton caller)
	{
		// One unit is dropped 1.5 units above the player. When the entry is then empty, its
		// comment and effect labels are cleared and the panels are hidden.
		gui_menu.Drop_Item(gui_menu.indexInventory, playerStatus.transform.position + (Vector3.up * 1.5f), 1);
		if (gui_menu.bag_item[gui_menu.indexInventory].item_amount <= 0)
		{
			Comment.label.text = string.Empty;
			AddEffect.label.text = string.Empty;
			BagAlert.setEnabled(false);
			BagSelect.setEnabled(false);
		}
		Bag_Enable(null);
	}

	/// <summary>
	/// In the skill grid handlers, the row number minus one becomes the index, and the column picks
	/// SkillsNo1, No2 or No3.
	/// </summary>
	public void Skill1No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 0);
	}

	public void Skill1No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 0);
	}

	public void Skill1No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 0);
	}

	public void Skill2No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 1);
	}

	public void Skill2No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 1);
	}

	public void Skill2No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 1);
	}

	public void Skill3No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 2);
	}

	public void Skill3No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 2);
	}

	public void Skill3No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 2);
	}

	public void Skill4No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 3);
	}

	public void Skill4No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 3);
	}

	public void Skill4No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 3);
	}

	public void Skill5No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 4);
	}

	public void Skill5No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 4);
	}

	public void Skill5No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 4);
	}

	public void Skill6No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 5);
	}

	public void Skill6No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 5);
	}

	public void Skill6No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 5);
	}

	public void Skill7No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 6);
	}

	public void Skill7No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 6);
	}

	public void Skill7No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 6);
	}

	public void Skill8No1_Click (iGUIImage caller)
	{
		SkillsNo1_Click(caller, 7);
	}

	public void Skill8No2_Click (iGUIImage caller)
	{
		SkillsNo2_Click(caller, 7);
	}

	public void Skill8No3_Click (iGUIImage caller)
	{
		SkillsNo3_Click(caller, 7);
	}

	public void SkillsNo1_Click (iGUIImage caller, int intIndex)
	{
		// The row index is stored as the menu's selection index, and the skill id is 1001 plus
		// that index. For example, Skill3No2 gives index 2 and skill id 2003 through
		// SkillsNo2_Click.
		gui_menu.indexInventory = intIndex;
		SkillDisp(caller, (1001 + intIndex), (intIndex));
	}

	public void SkillsNo2_Click (iGUIImage caller, int intIndex)
	{
		gui_menu.indexInventory = intIndex;
		SkillDisp(caller, (2001 + intIndex), (intIndex));
	}

	public void SkillsNo3_Click (iGUIImage caller, int intIndex)
	{
		gui_menu.indexInventory = intIndex;
		SkillDisp(caller, (3001 + intIndex), (intIndex));
	}

	private void SkillDisp (iGUIImage caller, int intSkillId, int intIndex)
	{
		// GetSkills returns an object. An ActiveSkillAttack is shown as an attack, and anything
		// else is cast to ActiveSkillBuff. Language 1 uses skillName and description; any other
		// value uses the Eng fields. SkillIndex and TypeSkill keep the choice for later handlers.
		object objSkillData = GetSkills(intSkillId);
		if (objSkillData is PlayerSkill.ActiveSkillAttack)
		{
			if (heroController.lang == 1)
			{
				SkillComment.label.text = ((PlayerSkill.ActiveSkillAttack)objSkillData).skillName + "\n" + ((PlayerSkill.ActiveSkillAttack)objSkillData).description;
			}
			else
			{
				SkillComment.label.text = ((PlayerSkill.ActiveSkillAttack)objSkillData).skillNameEng + "\n" + ((PlayerSkill.ActiveSkillAttack)objSkillData).descriptionEng;
			}
			SItem.image = ((PlayerSkill.ActiveSkillAttack)objSkillData).skillIcon;
			SkillIndex = ((PlayerSkill.ActiveSkillAttack)objSkillData).skillID;
			TypeSkill = GUI_Menu.TypeSkillHover.Attack;
			
			// SkillAlert is enabled only when the clicked image is fully opaque, so a dimmed icon
			// shows the description without the alert.
			if ((caller.opacity >= 1))
			{
				SkillAlert.setEnabled(true);
			}
			else
			{
				SkillAlert.setEnabled(false);
			}
		}
		else
		{
			if (heroController.lang == 1)
			{
				SkillComment.label.text = ((PlayerSkill.ActiveSkillBuff)objSkillData).skillName + "\n" + ((PlayerSkill.ActiveSkillBuff)objSkillData).description;
			}
			else
			{
				SkillComment.label.text = ((PlayerSkill.ActiveSkillBuff)objSkillData).skillNameEng + "\n" + ((PlayerSkill.ActiveSkillBuff)objSkillData).descriptionEng;
			}
			SItem.image = ((PlayerSkill.ActiveSkillBuff)objSkillData).skillIcon;
			SkillIndex = ((PlayerSkill.ActiveSkillBuff)objSkillData).skillID;
			TypeSkill = GUI_Menu.TypeSkillHover.Buff;
			
			if ((caller.opacity >= 1))
			{
				SkillAlert.setEnabled(true);
			}
			else
			{
				SkillAlert.setEnabled(false);
			}
		}
	}

	/// <summary>
	/// The six SItem handlers pass indices 0–5 to SItems_Click.
	/// </summary>
	public void SItem1_Click (iGUIImage caller)
	{
		SItems_Click(caller, 0);
	}

	public void SItem2_Click (iGUIImage caller)
	{
		SItems_Click(caller, 1);
	}

	public void SItem3_Click (iGUIImage caller)
	{
		SItems_Click(caller, 2);
	}

	public void SItem4_Click (iGUIImage caller)
	{
		SItems_Click(caller, 3);
	}

	public void SItem5_Click (iGUIImage caller)
	{
		SItems_Click(caller, 4);
	}

	public void SItem6_Click (iGUIImage caller)
	{
		SItems_Click(caller, 5);
	}
}
