/*
 * Drives the village scene's on-screen interface once per frame. It finds the cameras, player,
 * menu, ground and music objects by tag, caches them in fields, and then copies player, target,
 * pet, buff, hotkey and cast state into iGUI widgets. The early returns at the player, component
 * and skill-bar checks hold back everything after them until those objects exist, and a shown
 * death window cuts the rest of the frame short. Flags raised on the GUI_Menu component open
 * matching windows here and set Time.timeScale to 0. Escape closes those windows and sets the time
 * scale back to 1.
 */
using System;
using UnityEngine;

public partial class iGUICode_BreemVillage : MonoBehaviour {
	void Update (){
		// Accumulates scaled frame time, so it stands still while a dialog below has set
		// Time.timeScale to 0.
		everyplayTime += Time.deltaTime;
		// Runs only while the cached field is empty, so the saved field of view (PlayerPrefs
		// "Camera", default 60) is applied once per scene rather than every frame.
		if(mainCamera == null){
			mainCamera = GameObject.FindWithTag("MainCamera");
			mainCamera.GetComponent<Camera>().enabled = true;
			mainCamera.GetComponent<Camera>().fieldOfView = PlayerPrefs.GetFloat ("Camera", 60);
			mouseOrbit = mainCamera.GetComponent<MouseOrbit>();
		}
		// The first minimap camera is kept disabled while the second one renders. Both are still
		// rotated with the main camera further down, and the orthographic size comes from the
		// saved "Minimap" value, default 10.
		if(minimapCamera == null){
			minimapCamera = GameObject.FindWithTag("MinimapCamera");
			minimapCamera.GetComponent<Camera>().enabled = false;
			minimapCamera2 = GameObject.FindWithTag("MinimapCamera2");
			minimapCamera2.GetComponent<Camera>().enabled = true;
			minimapCamera2.GetComponent<Camera>().orthographicSize = PlayerPrefs.GetFloat ("Minimap", 10);
		}
		if(rootObject == null) {
			rootObject = GameObject.FindWithTag("Player");
		}
		// Without a Player-tagged object nothing below runs, and the lookup is retried on the next
		// frame.
		if(rootObject == null) return;

		// Labels are written only on frames where playerStatus is still uncached. A lang of 1
		// picks the Japanese texts and any other value the English ones, so a later change of lang
		// does not relabel these buttons.
		if(playerStatus == null) {
			playerStatus = rootObject.GetComponent<PlayerStatus>();
			playerSkill = rootObject.GetComponent<PlayerSkill>();
			heroController = rootObject.GetComponent<HeroController>();
			if(heroController.lang == 1){
				DeadStr.label.text = "復活しますか？";
				BindStr.label.text = "ホームポイントを変更しますか？";
				BagName.label.text = "バッグ";
				SkillName.label.text = "スキル";
				BookName.label.text = "アップルジャム文庫";
				QuestName.label.text = "クエスト";
				SoukoName.label.text = "アイテム管理";
				SoukoMakeName.label.text = "アイテム作成";
				ShopsName.label.text = "ショップ";
				MapAllName.label.text = "マップ";
			} else {
				DeadStr.label.text = "Would you like to revive?";
				BindStr.label.text = "Do you want to\nchange the home point?";
				BagName.label.text = "BAG";
				SkillName.label.text = "SKILL";
				BookName.label.text = "APPLE JAM LIBRARY";
				QuestName.label.text = "QUEST";
				SoukoName.label.text = "WAREHOUSE";
				SoukoMakeName.label.text = "ITEM MAKING";
				ShopsName.label.text = "SHOP";
				MapAllName.label.text = "MAP";
			}
		}
		if(mainGUI == null) {
			mainGUI = GameObject.FindWithTag("GUI");
			gui_menu = mainGUI.GetComponent<GUI_Menu>();
		}
		// After this search, groundObjects holds an array even when it is empty, so the label is set
		// at most once per scene.
		if(groundObjects == null) {
			// If heroController is not cached yet, groundObjects stays null and the search is
			// retried on a later frame.
			if(heroController){
				// Every Ground object with a MapName overwrites the label, so when there are
				// several, the last one found wins. An '@' in the name becomes a line break, and
				// each match schedules FadeMapLabel 0.1 s later.
				groundObjects = GameObject.FindGameObjectsWithTag ("Ground");
				foreach(GameObject g in groundObjects){
					if(g.GetComponent<MapName>() != null){
						if(heroController.lang == 1){
							MapLabel.label.text = g.GetComponent<MapName>().mapName.Replace("@", "\n");
						}else{
							MapLabel.label.text = g.GetComponent<MapName>().mapNameEng.Replace("@", "\n");
						}
						Invoke ("FadeMapLabel", 0.1f);
					}
				}
			}
		}
		if(rootObjectSound == null){
			rootObjectSound = GameObject.FindWithTag("Music");
			if(rootObjectSound != null){
				musics = rootObjectSound.GetComponent<AudioSource>();
				sounds = rootObjectSound.GetComponent<SoundManager>();
				// Volumes are stored as integer steps (default 3) and divided by 5, so step 3
				// gives 0.6 and step 5 gives 1.0. The raw steps are also kept in MusicVolume and
				// SoundVolume.
				int musicStep = PlayerPrefs.GetInt("music", 3);
				musics.volume = musicStep / 5.0f;
				musics.Play();
				int soundStep = PlayerPrefs.GetInt("sound", 3);
				sounds.volume = soundStep / 5.0f;
				MusicVolume = musicStep;
				SoundVolume = soundStep;
			}
		}
		// These guards hold back the whole HUD update until the player's status, skill bar and
		// controller all exist.
		if(playerStatus == null || playerStatus.name == null) return;
		if(playerSkill.botBar == null) return;
		if(heroController == null) return;

		// The flag makes the class check run once. DRU and NEC also fall into the second test, so
		// they end with two cyan labels: speed plus attack for DRU, and hit plus attack for NEC.
		if(!flgColored){ //ステータスの強化ヒントのハイライト。
			if(heroController.CheckClass("WAR") || heroController.CheckClass("PAL") || heroController.CheckClass("DK")){
				SummaryAttackL.color = Color.cyan;
				SoukoMakeSummaryAttackL.color = Color.cyan;
			}else if(heroController.CheckClass("WIZ") || heroController.CheckClass("NEC") || heroController.CheckClass("WLK") || heroController.CheckClass("CLR")){
				SummaryHitL.color = Color.cyan;
				SoukoMakeSummaryHitL.color = Color.cyan;
			}else if(heroController.CheckClass("DRU") || heroController.CheckClass("SHM") || heroController.CheckClass("ASN")){
				SummarySpeedL.color = Color.cyan;
				SoukoMakeSummarySpeedL.color = Color.cyan;
			}
			if(heroController.CheckClass("DRU") || heroController.CheckClass("NEC")){
				SummaryAttackL.color = Color.cyan;
				SoukoMakeSummaryAttackL.color = Color.cyan;
			}
			flgColored = true;
		}
		//ステータス用1
		if(playerStatus.statusCal.hp > -1){
			HpGage.max = playerStatus.hpMax;
			HpGage.value = playerStatus.statusCal.hp;
			Exp.max = playerStatus.expMax;
			Exp.value = playerStatus.status.exp;
		}
		//ステータス用2
		if(heroController.lightPower >= 0.4f){
			Daytime.image = TexDay;
		}else{
			Daytime.image = TexNight;
		}
		//魔物表示用
		if(heroController.target != null){
			// A target without an EnemyController is read as a treasure box through its Takarabako
			// components. Only the Wing attribute lights an icon (Hane); the fire, wood and water
			// icons are switched off in every case.
			EnemyStatus targetEnemyStatus = heroController.target.GetComponent<EnemyStatus>();
			EnemyController targetEnemyController = heroController.target.GetComponent<EnemyController>();
			if (targetEnemyController != null) {
				MobHp.max = targetEnemyController.defaultHP;
				MobHp.value = targetEnemyStatus.status.hp;
				if (heroController.lang == 1) {
					MobNameLabel.label.text = targetEnemyStatus.enemyName;
				} else {
					MobNameLabel.label.text = targetEnemyStatus.enemyNameEng;
				}
				if (targetEnemyController.zokusei == EnemyController.Zokusei.Wing) {
					MobZokuseiFire.setEnabled(false);
					MobZokuseiWood.setEnabled(false);
					MobZokuseiWater.setEnabled(false);
					MobZokuseiHane.setEnabled(true);
				} else {
					MobZokuseiFire.setEnabled(false);
					MobZokuseiWood.setEnabled(false);
					MobZokuseiWater.setEnabled(false);
					MobZokuseiHane.setEnabled(false);
				}
			} else {
				TakarabakoStatus targetTakarabakoStatus = heroController.target.GetComponent<TakarabakoStatus>();
				TakarabakoController targetTakarabakoController = heroController.target.GetComponent<TakarabakoController>();
				MobHp.max = targetTakarabakoController.defaultHP;
				MobHp.value = targetTakarabakoStatus.status.hp;
				if (heroController.lang == 1) {
					MobNameLabel.label.text = targetTakarabakoStatus.takarabakoName;
				} else {
					MobNameLabel.label.text = targetTakarabakoStatus.takarabakoNameEng;
				}
				MobZokuseiFire.setEnabled(false);
				MobZokuseiWood.setEnabled(false);
				MobZokuseiWater.setEnabled(false);
				MobZokuseiHane.setEnabled(false);
			}
			MobGage.setEnabled(true);
		}else{
			MobGage.setEnabled(false);
		}
		//ステータス用3
		rootObjectPet = null;
		RemoveYouhei.setEnabled(false);
		GameObject [] gameObjectPet = GameObject.FindGameObjectsWithTag("Pet");
		for(int i = 0; i < gameObjectPet.Length; i++){//プレイヤーが所属するペットを探す。
			if(gameObjectPet[i].GetComponent<PetController>() != null){
				if(gameObjectPet[i].GetComponent<PetController>().Goei == NpcYouhei.PetTokusei.None){
					rootObjectPet = gameObjectPet[i];
				}else{
					if(gameObjectPet[i].GetComponent<PetController>().QuestFlag)continue;
					if(MenuOn.enabled)RemoveYouhei.setEnabled(true);
				}
			}
		}
		if(rootObjectPet != null){
			PlayerStatus petPS = rootObjectPet.GetComponent<PlayerStatus>();
			PetGage.max = petPS.hpMax;
			PetGage.value = petPS.statusCal.hp;
			PetGage.setEnabled(true);
			LabelImagePet.setEnabled(true);
		}else{
			PetGage.setEnabled(false);
			LabelImagePet.setEnabled(false);
		}
		//デスゲキを見てるとき、他のUIをすぐに非表示
		if(heroController.deadWin){
			DeadWin.setEnabled(true);
			ShowDeadWin();
			return;
		}
		//ミニマップ用
		Hougaku.rotation = mainCamera.transform.rotation.eulerAngles.y * -1;
		if(minimapCamera != null){
			Quaternion rot = Quaternion.Euler(90, Hougaku.rotation * -1, 0);
			minimapCamera.transform.rotation = rot;
			minimapCamera2.transform.rotation = rot;
		}
		//解毒ボタン
		if(mainCamera.GetComponent<Camera>().enabled && heroController.zombieTimer > 0 && heroController.GetZombie() != null && heroController.GetZombie().GetComponent<EnemyStatus>().enemyNameEng == "Zombie"){
			StopDoku.setEnabled(true);
		}else if(mainCamera.GetComponent<Camera>().enabled && (heroController.poisonTimer > 0 || heroController.stunTimer > 0 || heroController.blindTimer > 0)){
			StopDoku.setEnabled(true);
		}else{
			//解毒の必要がないなら消える。
			StopDoku.setEnabled(false);
		}

		if(heroController.clickedFlag)DisplayMenu = false;//メニューが出ているときに他の入力があったら閉じるため
		//メニュー用
		if(DisplayMenu == true){
			// The slide is a step animation. Once more than 0.025 s has built up, each button
			// moves one 0.01 step toward its target and the timer resets. Opening the menu shrinks
			// MenuOn, RemoveYouhei, StopCamera and CancelS toward 0 and grows the six menu buttons
			// toward DefaultMenuHeight; the closed branch does the reverse.
			TimerMenu += Time.deltaTime;
			if(TimerMenu > 0.025f){
				if(MenuOn.positionAndSize.height > 0){
					MenuOn.setHeight(MenuOn.positionAndSize.height - 0.01f);
				}
				if(RemoveYouhei.positionAndSize.height > 0){
					RemoveYouhei.setHeight(RemoveYouhei.positionAndSize.height - 0.01f);
				}
				if(StopCamera.positionAndSize.height > 0){
					StopCamera.setHeight(StopCamera.positionAndSize.height - 0.01f);
				}
				if(CancelS.positionAndSize.height > 0){
					CancelS.setHeight(CancelS.positionAndSize.height - 0.01f);
				}
				if(BagS.positionAndSize.height < DefaultMenuHeight){
					BagS.setHeight(BagS.positionAndSize.height + 0.01f);
				}
				if(SkillS.positionAndSize.height < DefaultMenuHeight){
					SkillS.setHeight(SkillS.positionAndSize.height + 0.01f);
				}
				if(BookS.positionAndSize.height < DefaultMenuHeight){
					BookS.setHeight(BookS.positionAndSize.height + 0.01f);
				}
				if(MapS.positionAndSize.height < DefaultMenuHeight){
					MapS.setHeight(MapS.positionAndSize.height + 0.01f);
				}
				if(QuestS.positionAndSize.height < DefaultMenuHeight){
					QuestS.setHeight(QuestS.positionAndSize.height + 0.01f);
				}
				if(SettingS.positionAndSize.height < DefaultMenuHeight){
					SettingS.setHeight(SettingS.positionAndSize.height + 0.01f);
				}
				TimerMenu = 0;
			}
			// Unspent points are the level minus the points in all 24 skill slots (8 each in sets
			// A, B and C). For example, level 10 with 9 points spent leaves 1, which places the
			// Koko marker at x 0.855 beside the open menu. Level 1 skips the count entirely.
			int lv = playerStatus.status.lv;
			if(Item_Data.instance != null && lv != 1){
				for(int i = 0; i < 8; i++){
					lv = lv - gui_menu.skill_point_A[i].point;
					lv = lv - gui_menu.skill_point_B[i].point;
					lv = lv - gui_menu.skill_point_C[i].point;
				}
				if(lv >= 1){
					Koko.setX(0.855f);
					Koko.setY(0.817f);
					Koko.enabled = true;
				}
			}
		}else{
			TimerMenu += Time.deltaTime;

			if(TimerMenu > 0.025f){
				if(MenuOn.positionAndSize.height < DefaultMenuHeight){
					MenuOn.setHeight(MenuOn.positionAndSize.height + 0.01f);
				}
				if(RemoveYouhei.positionAndSize.height < DefaultMenuHeight){
					RemoveYouhei.setHeight(RemoveYouhei.positionAndSize.height + 0.01f);
				}
				if(StopCamera.positionAndSize.height < DefaultMenuHeight){
					StopCamera.setHeight(StopCamera.positionAndSize.height + 0.01f);
				}
				if(CancelS.positionAndSize.height < DefaultMenuHeight){
					CancelS.setHeight(CancelS.positionAndSize.height + 0.01f);
				}
				if(BagS.positionAndSize.height > 0){
					BagS.setHeight(BagS.positionAndSize.height - 0.01f);
				}
				if(SkillS.positionAndSize.height > 0){
					SkillS.setHeight(SkillS.positionAndSize.height - 0.01f);
				}
				if(BookS.positionAndSize.height > 0){
					BookS.setHeight(BookS.positionAndSize.height - 0.01f);
				}
				if(MapS.positionAndSize.height > 0){
					MapS.setHeight(MapS.positionAndSize.height - 0.01f);
				}
				if(QuestS.positionAndSize.height > 0){
					QuestS.setHeight(QuestS.positionAndSize.height - 0.01f);
				}
				if(SettingS.positionAndSize.height > 0){
					SettingS.setHeight(SettingS.positionAndSize.height - 0.01f);
				}
				TimerMenu = 0;
			}
			// Same unspent-point count as the open-menu branch, but with the menu closed the
			// marker sits at x 1.001.
			int lv = playerStatus.status.lv;
			if(Item_Data.instance != null && lv != 1){
				for(int i = 0; i < 8; i++){
					lv = lv - gui_menu.skill_point_A[i].point;
					lv = lv - gui_menu.skill_point_B[i].point;
					lv = lv - gui_menu.skill_point_C[i].point;
				}
				if(lv >= 1){
					Koko.setX (1.001f);
					Koko.setY (0.817f);
					Koko.enabled = true;
				}
			}
		}
		// When checkWindow(null) returns false, the marker enabled just above is hidden again for
		// level 2 and up, so it survives the frame only while that check is true.
		if(!checkWindow(null)){
			if(playerStatus.status.lv >= 2)Koko.enabled = false;
		}
		//ステータス異常
		if(heroController.blindTimer > 0 && !Blind.enabled){
			for(int i = 0; i < BlindWorks.Length; i++){
				BlindWorks[i].setPosition(new Vector2(UnityEngine.Random.Range(-0.0f, 1.0f), UnityEngine.Random.Range(-0.0f, 1.0f)));
				float rnd = UnityEngine.Random.Range(0.2f, 0.3f);
				BlindWorks[i].setWidth(rnd);
				BlindWorks[i].setHeight(rnd);
				BlindWorks[i].setRotation(UnityEngine.Random.Range(0.0f, 354.0f));
			}
			Blind.setOpacity(0);
			Blind.setEnabled(true);
			heroController.RandomPostion();
		}
		// After the timer ends, the overlay fades by 0.01 per frame until it is hidden. While
		// blinded, each piece spins 3 degrees per frame, and opacity grows by 0.01 per piece per
		// frame while it is at or below 0.7, so more pieces make it fade in faster.
		if(heroController.blindTimer <= 0){
			Blind.setOpacity(Blind.opacity - 0.01f);
			if(Blind.opacity <= 0)Blind.setEnabled(false);
		}else{
			if(heroController.ctrlAnimState == HeroController.ControlAnimationState.Idle)heroController.RandomPostion();
			for(int i = 0; i < BlindWorks.Length; i++){
				BlindWorks[i].setRotation(BlindWorks[i].rotation + 3);
				if(Blind.opacity <= 0.7f)Blind.setOpacity(Blind.opacity + 0.01f);
			}
		}
		//キャストバー用
		if(CastBar.enabled){
			CancelS.setEnabled(true);
		}else{
			heroController.iGUIClicked = false;
			CancelS.setEnabled(false);
		}
		//カメラ用
		if(CameraAngle > 0){
			mouseOrbit.x += 5;
			CameraAngle -= 5;
		}else if(CameraAngle < 0){
			mouseOrbit.x -= 5;
			CameraAngle += 5;
		}
		//NPCとのダイアログ用
		if(gui_menu.itemShop[0].openItemShop){
			Shop.setEnabled(true);
			gui_menu.itemShop[0].openItemShop = false;
			return;
		}else if(gui_menu.commentWinDisp){
			if(!CommentWin.enabled){
				CommentStr.label.text = gui_menu.commentStr;
				CommentWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			CommentWin.setEnabled(false);
		}
		if(gui_menu.askPrisonDisp){
			if(!PrisonWin.enabled){
				PrisonStr.label.text = gui_menu.prisonStr;
				PrisonWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			PrisonWin.setEnabled(false);
		}
		if(gui_menu.askLockpickDisp){
			if(!LockpickWin.enabled){
				LockpickStr.label.text = gui_menu.lockpickStr;
				LockpickWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			LockpickWin.setEnabled(false);
		}
		if(gui_menu.bindWinDisp){
			if(!BindWin.enabled){
				BindWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			BindWin.setEnabled(false);
		}
		if(gui_menu.youheiWinDisp){
			if(!YouheiWin.enabled){
				YouheiWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			YouheiWin.setEnabled(false);
		}
		if(gui_menu.hakobiWinDisp){
			if(!HakobiWin.enabled){
				HakobiWin.setEnabled(true);
				Time.timeScale = 0f;
			}
		}else{
			HakobiWin.setEnabled(false);
		}
		//ダブルクリックで承諾ウインドが現れているときは、マウスで他のボタンを押してほしくないため。
		if(AskWin.enabled){
			Time.timeScale = 0f;
		}
		if(gui_menu.soukoWinDisp){
			// The warehouse opens fully transparent with both comments cleared, and LoadSouko runs
			// 0.1 s later through Invoke.
			if(!Souko.enabled){
				SoukoComment.label.text = string.Empty;
				SoukoMakeComment.label.text = string.Empty;
				Souko.setOpacity(0);
				Souko.setEnabled(true);
				Invoke ("LoadSouko", 0.1f);
			}
		}else{
			Souko.setEnabled(false);
		}
		//レベル表示
		NameLabel.label.text = "Lv. " + playerStatus.status.lv + "\n" + playerStatus.playerName;
		//バフ表示
		for(int i = 0; i < 6; i++){
			if(i == 0){
				Buff = Buff1;
			}else if(i == 1){
				Buff = Buff2;
			}else if(i == 2){
				Buff = Buff3;
			}else if(i == 3){
				Buff = Buff4;
			}else if(i == 4){
				Buff = Buff5;
			}else if(i == 5){
				Buff = Buff6;
			}
			if(playerSkill.durationBuff.Length > 0 && playerSkill.durationBuff[i].isCount){
				Buff.image = playerSkill.durationBuff[i].skillIcon;
				if(playerSkill.durationBuff[i].duration < 10f){
					Buff.setOpacity(playerSkill.durationBuff[i].duration / 10f);
				}else{
					Buff.setOpacity(1f);
				}
				Buff.setEnabled(true);
			}else{
				Buff.setEnabled(false);
			}
		}
		//ホットキーにリンクするスキルか、アイテムを読み込む作業
		LinkedHotKey();
		//ホットキーの表示更新
		for(int i = 0; i < 6; i++){
			if(i == 0){
				SItem = SItem1;
				KItem = KItem1;
				SItemAmount = SItemAmount1;
			}else if(i == 1){
				SItem = SItem2;
				SItemAmount = SItemAmount2;
				KItem = KItem2;
			}else if(i == 2){
				SItem = SItem3;
				KItem = KItem3;
				SItemAmount = SItemAmount3;
			}else if(i == 3){
				SItem = SItem4;
				KItem = KItem4;
				SItemAmount = SItemAmount4;
			}else if(i == 4){
				SItem = SItem5;
				KItem = KItem5;
				SItemAmount = SItemAmount5;
			}else if(i == 5){
				SItem = SItem6;
				KItem = KItem6;
				SItemAmount = SItemAmount6;
			}
			if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id == 0){
				SItem.setEnabled(false);
				KItem.setEnabled(false);
				SItemAmount.setEnabled(false);
			}else{
				if(gui_menu.hotKeySlot[0].hotKeyslot[i].isItem){
					SItem.image = Item_Data.instance.Get_Item(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id).item_Img;
				}else{
					SItemAmount.setEnabled(false);
					if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Passive){
						SItem.image = playerSkill.passiveSkill[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
					}else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Buff){
						SItem.image = playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
					}else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Attack){
						SItem.image = playerSkill.activeSkillAttack[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
					}
				}
				if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id != 0 && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem){
					SItemAmount.label.text = gui_menu.hotKeySlot[0].hotKeyslot[i].item_amount.ToString();
					SItemAmount.setEnabled(true);
				}
				KItem.setEnabled(true);
				SItem.setEnabled(true);
			}
		}
		//キーボードコマンド(ESC)
		if(Input.GetKeyUp(KeyCode.Escape)){
				if(SoukoMake.enabled){
					SoukoMake.setEnabled(false);
				}else if(MapAllArea.enabled){
					MapAllArea.setEnabled(false);
				}else if(Bag.enabled||Skill.enabled||Shop.enabled||Setting.enabled||BindWin.enabled||YouheiWin.enabled||HakobiWin.enabled
					||CommentWin.enabled||Souko.enabled||Book.enabled||Quest.enabled||PrisonWin.enabled||LockpickWin.enabled){
					Bag.setEnabled(false);
					Skill.setEnabled(false);
					Book.setEnabled(false);
					Quest.setEnabled(false);
					Shop.setEnabled(false);
					Setting.setEnabled(false);
					gui_menu.commentWinDisp = false;
					gui_menu.askPrisonDisp = false;
					gui_menu.askLockpickDisp = false;
					CommentWin.setEnabled(false);
					gui_menu.bindWinDisp = false;
					BindWin.setEnabled(false);
					gui_menu.youheiWinDisp = false;
					YouheiWin.setEnabled(false);
					gui_menu.hakobiWinDisp = false;
					HakobiWin.setEnabled(false);
					AskWin.setEnabled(false);
					Souko.setEnabled(false);
					Time.timeScale = 1;
				}else if(minimapCamera != null){
					Hougaku_Click(null);
				}
		}
		//詠唱バー用
		if(playerSkill.botBar.showCastBar){
			if(heroController.ctrlAnimState == HeroController.ControlAnimationState.Idle || heroController.ctrlAnimState == HeroController.ControlAnimationState.Move){
				heroController.ctrlAnimState = HeroController.ControlAnimationState.Cast;
			}
		}
		if(playerSkill.botBar.showCastBar && playerSkill.FindSkillType(heroController.castid) == "Attack" && heroController.target == null){
			playerSkill.botBar.showCastBar = false;
		}
		if(playerSkill.botBar.showCastBar){
			CastBar.max = playerSkill.botBar.castTime;
			CastBar.value = playerSkill.botBar.currentCastTime;
			CastBar.setEnabled(true);
		}else{
			CastBar.setEnabled(false);
		}
		//クールタイム表示
		for(int i = 0; i < 6; i++){
			if(i == 0){
				SItem = SItem1;
				KItem = KItem1;
				SItemAmount = SItemAmount1;
			}else if(i == 1){
				SItem = SItem2;
				SItemAmount = SItemAmount2;
				KItem = KItem2;
			}else if(i == 2){
				SItem = SItem3;
				KItem = KItem3;
				SItemAmount = SItemAmount3;
			}else if(i == 3){
				SItem = SItem4;
				KItem = KItem4;
				SItemAmount = SItemAmount4;
			}else if(i == 4){
				SItem = SItem5;
				KItem = KItem5;
				SItemAmount = SItemAmount5;
			}else if(i == 5){
				SItem = SItem6;
				KItem = KItem6;
				SItemAmount = SItemAmount6;
			}
			if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id != 0 && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem){
				//リキャストタイムの測定方法が異なるため、ここで計算する
				gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex].recastTimer -= Time.deltaTime;
			}
			if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id != 0){
				if(!gui_menu.hotKeySlot[0].hotKeyslot[i].isItem){
					if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Attack){
						Gtimer = playerSkill.activeSkillAttack[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].recastTimer;
						Gtime = playerSkill.activeSkillAttack[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].recastTime;
					}else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Buff){
						Gtimer = playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].recastTimer;
						Gtime = playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].recastTime;
					}else{
						// A passive skill has no recast, so its icon is never dimmed.
						Gtimer = -1f;
					}
				}else{
					Gtimer = gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex].recastTimer;
					// Items are measured against a fixed 60 s scale, while skills use their own
					// recastTime.
					Gtime = 60f;
				}
				KItem.maxValue = Gtime;
				// A timer at or above 0 dims the icon to 0.2 and fills KItem with the time
				// elapsed. For example, 15 s left on a 60 s item gives a value of 45. Below 0, the
				// icon returns to full opacity and the overlay is hidden.
				if(Gtimer >= 0){
					SItem.opacity = 0.2f;
					KItem.setEnabled(true);
					KItem.value = KItem.maxValue - Gtimer;
				}else{
					SItem.opacity = 1f;
					KItem.setEnabled(false);
				}
			}
		}
	}
}
