/*
 * Handles player clicks for one village screen: hotkey slots, book and quest-item panels,
 * world-map name buttons, equipment effect labels and skill-point bookkeeping. A hotkey click
 * passes a chain of guard checks, then does one of three things: it uses a bag item through
 * gui_menu.Use_Item, casts a buff through heroController.GetCastID, or for other skills picks a
 * target and hands off to TargetAndRun, which turns the hero, measures range and either casts or
 * walks into range. Quest clicks share the selected slot in gui_menu.indexInventory, so a
 * quest-item click must come before a blank-slot click for any move to happen. The skill-point
 * helpers split skill IDs into three ranges, each backed by an eight-entry table in gui_menu.
 * Wherever text is shown, heroController.lang equal to 1 selects the Japanese strings or fields
 * and any other value selects the English ones.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
    //ホットスロットを押したときの処理
    void SItems_Click(iGUIImage caller, int intIndex)
    {
        //飲酒中は使用できない
        if (heroController.drunkFlg)
        {
            // A set drunkFlg drops the click before any hero or UI state has been changed.
            return;
        }

        //盲目中は使用できない
        if (heroController.blindTimer > 0)
        {
            // Only a positive blindTimer blocks the click, so a timer of zero or below counts as
            // not blind.
            return;
        }

        //何かウィンドウが開いていた場合は、ゲーム画面クリック動作が無効
        if (!checkWindow(null))
        {
            // checkWindow(null) returns false while another window is open. The return comes
            // before ResetMove, so the hero's current movement is left as it was.
            return;
        }

        if (heroController.target == null)
        {
            // The cast bar is hidden whenever there is no target, even if a later guard then
            // rejects the click.
            CastBar.setEnabled(false);
        }

        //キャスト中は使用できない
        if(playerSkill.botBar.showCastBar)
        {
            // A visible cast bar on botBar blocks every hotkey, items included.
            return;
        }

        //死亡中、詠唱中、被ダメ中、攻撃中はクリックを無効
        if (heroController.ctrlAnimState == HeroController.ControlAnimationState.Death
            || heroController.ctrlAnimState == HeroController.ControlAnimationState.ActiveSkill
            || heroController.ctrlAnimState == HeroController.ControlAnimationState.TakeAtk
            || heroController.ctrlAnimState == HeroController.ControlAnimationState.Attack)
        {
            // Cast is not among these four states. A hero in Cast with no visible cast bar can
            // therefore reach the skill branch, where the cast is broken and restarted.
            return;
        }

        //移動動作をキャンセルする
        heroController.ResetMove();

        //消費アイテムの場合
        if (gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex != -1
            && gui_menu.hotKeySlot[0].hotKeyslot[intIndex].isItem)
        {
            //アイテムが非再使用中の場合は処理を行う
            if (gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex].recastTimer > 0)
            {
                // Stops the click while the bag item's own recastTimer is above zero. This return
                // comes before iGUIClicked is raised, so the flag is never left set by this path.
                // A slot marked isItem whose linkIndex is -1 matches neither branch and does
                // nothing.
                return;
            }

            // iGUIClicked is raised just for the Use_Item call and lowered again at the end of
            // this branch. resetCheckAttack runs first, so the use begins from a cleared attack
            // check.
            heroController.iGUIClicked = true;
            heroController.resetCheckAttack();

            //アイテムの効果を発生
            gui_menu.indexInventory = gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex;
            // indexInventory is set to the bag slot before Use_Item runs, so it holds that slot
            // during the call. The 60-second recast is applied only when Use_Item returns true, so
            // a failed use can be retried at once.
            if (gui_menu.Use_Item(gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex].item_id))
            {
                //再使用制限をかける
                gui_menu.bag_item[gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex].recastTimer = 60.0f;
            }

            // Lowers the flag raised before Use_Item, whatever Use_Item returned.
            heroController.iGUIClicked = false;
        }
        //スキルの場合
        else if (!gui_menu.hotKeySlot[0].hotKeyslot[intIndex].isItem
                && gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id != 0)
        {
            //バフスキルの場合
            if (gui_menu.hotKeySlot[0].hotKeyslot[intIndex].typeSkill == GUI_Menu.TypeSkillHover.Buff)
            {
                //リキャストタイム中は使用できない
                if (playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id)].recastTimer > 0)
                {
                    // FindSkillIndex maps the slot's skill ID to a position in activeSkillBuff.
                    // Any positive recastTimer there blocks the cast.
                    return;
                }

                // For buffs there is no range or target step: GetCastID receives the skill ID
                // straight from the hotkey slot.
                heroController.iGUIClicked = true;
                heroController.resetCheckAttack();

                //効果発動呼び出し
                heroController.GetCastID(gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id);
            }
            //攻撃スキル、スポーンスキル
            else
            {
                //詠唱の場合でターゲット未設定の場合は一旦キャンセルして再設定させる（レンジ、レジスト状況を考慮するため）
                if (heroController.ctrlAnimState == HeroController.ControlAnimationState.Cast
                    && heroController.target == null)
                {
                    // If the hero is casting with no target, the cast, attack and move are all
                    // cleared first. The skill then goes through targeting again, so range and
                    // resist are checked against the target it picks.
                    playerSkill.CastBreak();
                    heroController.ResetAttack();
                    heroController.ResetMove();
                }

                //ターゲット選択している場合
                if (heroController.target != null)
                {
                    //対象の敵が条件を満たす場合、警告ウィンドウを出す
                    if (heroController.target.tag == "Enemy" 
                        && gui_menu.fuction[(int)heroController.target.GetComponent<EnemyStatus>().fuction] > 40
                        && heroController.GetZombie() == null
                        && !askFuctionFlg)
                    {
                        // The warning opens only for a target tagged "Enemy" whose fuction entry
                        // in gui_menu.fuction is above 40 (41 opens it, 40 does not), only while
                        // GetZombie is null, and only while askFuctionFlg is unset. Setting the
                        // flag keeps it from opening twice.
                        AskWin.setEnabled(true);
                        askFuctionFlg = true;
                        // A timeScale of 0 pauses time-scaled game updates while the warning
                        // window is open.
                        Time.timeScale = 0;
                        // Returning here means the skill is not started. Only the manual-target
                        // path is checked, because the auto-target branch below skips this
                        // warning.
                        return;
                    }

                    //対象を狙いつつ攻撃事前動作に移行
                    TargetAndRun(intIndex);
                }
                else
                {
                    //敵を自動取得して対象を狙いつつ攻撃事前動作に移行
                    heroController.AutoTarget();
                    // If AutoTarget finds nothing, TargetAndRun does nothing, since it acts only
                    // when a target is set. TargetAndRun also does nothing when recastTimer is
                    // exactly 0: a value above 0 returns early, and casting or moving needs a
                    // value below 0. When the target is out of skillRange it sets useSkill and
                    // calls ClickToMove; when it is within range it calls GetCastID.
                    TargetAndRun(intIndex);
                }
            }
        }
    }

    /// <summary>
    /// Each BookNoN handler passes N minus 1, so the 24 book buttons cover indices 0 to 23.
    /// </summary>
    public void BookNo1_Click(iGUIImage caller)
    {
        Books_Click(caller, 0);
    }
    public void BookNo2_Click(iGUIImage caller)
    {
        Books_Click(caller, 1);
    }
    public void BookNo3_Click(iGUIImage caller)
    {
        Books_Click(caller, 2);
    }
    public void BookNo4_Click(iGUIImage caller)
    {
        Books_Click(caller, 3);
    }
    public void BookNo5_Click(iGUIImage caller)
    {
        Books_Click(caller, 4);
    }
    public void BookNo6_Click(iGUIImage caller)
    {
        Books_Click(caller, 5);
    }
    public void BookNo7_Click(iGUIImage caller)
    {
        Books_Click(caller, 6);
    }
    public void BookNo8_Click(iGUIImage caller)
    {
        Books_Click(caller, 7);
    }
    public void BookNo9_Click(iGUIImage caller)
    {
        Books_Click(caller, 8);
    }
    public void BookNo10_Click(iGUIImage caller)
    {
        Books_Click(caller, 9);
    }
    public void BookNo11_Click(iGUIImage caller)
    {
        Books_Click(caller, 10);
    }
    public void BookNo12_Click(iGUIImage caller)
    {
        Books_Click(caller, 11);
    }
    public void BookNo13_Click(iGUIImage caller)
    {
        Books_Click(caller, 12);
    }
    public void BookNo14_Click(iGUIImage caller)
    {
        Books_Click(caller, 13);
    }
    public void BookNo15_Click(iGUIImage caller)
    {
        Books_Click(caller, 14);
    }
    public void BookNo16_Click(iGUIImage caller)
    {
        Books_Click(caller, 15);
    }
    public void BookNo17_Click(iGUIImage caller)
    {
        Books_Click(caller, 16);
    }
    public void BookNo18_Click(iGUIImage caller)
    {
        Books_Click(caller, 17);
    }
    public void BookNo19_Click(iGUIImage caller)
    {
        Books_Click(caller, 18);
    }
    public void BookNo20_Click(iGUIImage caller)
    {
        Books_Click(caller, 19);
    }
    public void BookNo21_Click(iGUIImage caller)
    {
        Books_Click(caller, 20);
    }
    public void BookNo22_Click(iGUIImage caller)
    {
        Books_Click(caller, 21);
    }
    public void BookNo23_Click(iGUIImage caller)
    {
        Books_Click(caller, 22);
    }
    public void BookNo24_Click(iGUIImage caller)
    {
        Books_Click(caller, 23);
    }

    //本を押したときの処理
    public void Books_Click(iGUIImage caller, int intIndex)
    {
        //レシピリストから、表示インデックスと一致する 
        //レシピデータを探し、説明文を表示
        Item_Data.Item item = Item_Data.instance.Get_Item(10001 + intIndex);
        // The item ID is 10001 plus the index, so BookNo1 reads item 10001 and BookNo24 reads item
        // 10024. When Get_Item returns null, the comment label keeps its previous text.
        if (item != null)
        {
            if (heroController.lang == 1)
            {
                // The name and the description are joined with a newline, so the name appears on
                // the first line of the label.
                BookComment.label.text = item.item_Name + "\n" + item.description;
            }
            else
            {
                BookComment.label.text = item.item_NameEng + "\n" + item.descriptionEng;
            }
        }
    }


    /// <summary>
    /// Each QuestNoN handler passes N minus 1, a position on the current page. Quests_Click adds
    /// the page offset.
    /// </summary>
    public void QuestNo1_Click(iGUIImage caller)
    {
        Quests_Click(caller, 0);
    }
    public void QuestNo2_Click(iGUIImage caller)
    {
        Quests_Click(caller, 1);
    }
    public void QuestNo3_Click(iGUIImage caller)
    {
        Quests_Click(caller, 2);
    }
    public void QuestNo4_Click(iGUIImage caller)
    {
        Quests_Click(caller, 3);
    }
    public void QuestNo5_Click(iGUIImage caller)
    {
        Quests_Click(caller, 4);
    }
    public void QuestNo6_Click(iGUIImage caller)
    {
        Quests_Click(caller, 5);
    }
    public void QuestNo7_Click(iGUIImage caller)
    {
        Quests_Click(caller, 6);
    }
    public void QuestNo8_Click(iGUIImage caller)
    {
        Quests_Click(caller, 7);
    }
    public void QuestNo9_Click(iGUIImage caller)
    {
        Quests_Click(caller, 8);
    }
    public void QuestNo10_Click(iGUIImage caller)
    {
        Quests_Click(caller, 9);
    }
    public void QuestNo11_Click(iGUIImage caller)
    {
        Quests_Click(caller, 10);
    }
    public void QuestNo12_Click(iGUIImage caller)
    {
        Quests_Click(caller, 11);
    }
    public void QuestNo13_Click(iGUIImage caller)
    {
        Quests_Click(caller, 12);
    }
    public void QuestNo14_Click(iGUIImage caller)
    {
        Quests_Click(caller, 13);
    }
    public void QuestNo15_Click(iGUIImage caller)
    {
        Quests_Click(caller, 14);
    }
    public void QuestNo16_Click(iGUIImage caller)
    {
        Quests_Click(caller, 15);
    }
    public void QuestNo17_Click(iGUIImage caller)
    {
        Quests_Click(caller, 16);
    }
    public void QuestNo18_Click(iGUIImage caller)
    {
        Quests_Click(caller, 17);
    }
    public void QuestNo19_Click(iGUIImage caller)
    {
        Quests_Click(caller, 18);
    }
    public void QuestNo20_Click(iGUIImage caller)
    {
        Quests_Click(caller, 19);
    }
    public void QuestNo21_Click(iGUIImage caller)
    {
        Quests_Click(caller, 20);
    }
    public void QuestNo22_Click(iGUIImage caller)
    {
        Quests_Click(caller, 21);
    }
    public void QuestNo23_Click(iGUIImage caller)
    {
        Quests_Click(caller, 22);
    }
    public void QuestNo24_Click(iGUIImage caller)
    {
        Quests_Click(caller, 23);
    }

    //クエストアイテムを押したときの処理
    public void Quests_Click(iGUIImage caller, int intIndex)
    {
        //クエスト内でのインデックスを算出
        int intSel = intIndex + (intQuestPage * 24);

        //対象アイテムを選択スロットとして登録
        gui_menu.indexInventory = intSel;

        //クエストアイテムのデータを見つける
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.quest_item[intSel].item_id);

        //クエスト選択枠を移動
        QuestSelect.setEnabled(true);
        // The slot index is page-local, and intSel adds 24 per page (page 1, index 2 gives 26).
        // indexInventory then holds that absolute index, so it becomes the move source for the
        // next QuestBlanks_Click. The selection frame is placed at the clicked image's position.
        QuestSelect.setPosition(caller.positionAndSize.position);

        //クエスト説明文説明文を表示
        if (heroController.lang == 1)
        {
            // The label shows the name and description of the item found through
            // quest_item[intSel].item_id, in the chosen language.
            QuestComment.label.text = item.item_Name + "\n" + item.description;
        }
        else
        {
            QuestComment.label.text = item.item_NameEng + "\n" + item.descriptionEng;
        }

        //このアイテムが出現してくるマップ名登録がある場合
        if (item.QuestItemBasyo != "")
        {
            //地図全体表示ボタン有効
            QuestMapAll.setEnabled(true);
        }
        else
        {
            //地図全体表示ボタン無効
            QuestMapAll.setEnabled(false);
        }

        //ドロップ位置ボタンを有効
        QuestDrop.setEnabled(true);
    }

    /// <summary>
    /// Each QuestBlankN handler passes N minus 1 as a page-local index, just like the quest-item
    /// handlers.
    /// </summary>
    public void QuestBlank1_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 0);
    }
    public void QuestBlank2_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 1);
    }
    public void QuestBlank3_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 2);
    }
    public void QuestBlank4_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 3);
    }
    public void QuestBlank5_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 4);
    }
    public void QuestBlank6_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 5);
    }
    public void QuestBlank7_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 6);
    }
    public void QuestBlank8_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 7);
    }
    public void QuestBlank9_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 8);
    }
    public void QuestBlank10_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 9);
    }
    public void QuestBlank11_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 10);
    }
    public void QuestBlank12_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 11);
    }
    public void QuestBlank13_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 12);
    }
    public void QuestBlank14_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 13);
    }
    public void QuestBlank15_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 14);
    }
    public void QuestBlank16_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 15);
    }
    public void QuestBlank17_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 16);
    }
    public void QuestBlank18_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 17);
    }
    public void QuestBlank19_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 18);
    }
    public void QuestBlank20_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 19);
    }
    public void QuestBlank21_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 20);
    }
    public void QuestBlank22_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 21);
    }
    public void QuestBlank23_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 22);
    }
    public void QuestBlank24_Click(iGUIImage caller)
    {
        QuestBlanks_Click(caller, 23);
    }

    //クエストのブランクを押したときの処理
    public void QuestBlanks_Click(iGUIImage caller, int intIndex)
    {
        //移動元スロットの選択が無い場合は処理を行わない
        if (gui_menu.indexInventory < 0) return;

        //クエスト内でのインデックスを算出
        int intSel = intIndex + (intQuestPage * 24);

        //クエスト選択枠を移動
        QuestSelect.setEnabled(true);
        // A blank click does nothing until a quest item has been selected and indexInventory is 0
        // or more. Once that holds, the frame moves to the clicked blank before any data is
        // copied.
        QuestSelect.setPosition(caller.positionAndSize.position);

        //クエストアイテムのデータを見つける
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.quest_item[intSel].item_id);


        //移動元スロットのアイテムを移動先に移動する
        gui_menu.quest_item[intSel].item_id = gui_menu.quest_item[gui_menu.indexInventory].item_id;
        // Five fields are copied from the source slot at indexInventory to the target slot intSel.
        // Both are absolute indices, so items can move across pages: selecting page 0 index 3 and
        // then clicking page 1 blank index 1 copies slot 3 into slot 25.
        gui_menu.quest_item[intSel].equipmentType = gui_menu.quest_item[gui_menu.indexInventory].equipmentType;
        gui_menu.quest_item[intSel].isItem = gui_menu.quest_item[gui_menu.indexInventory].isItem;
        gui_menu.quest_item[intSel].addItemEffect = gui_menu.quest_item[gui_menu.indexInventory].addItemEffect;
        gui_menu.quest_item[intSel].item_amount = gui_menu.quest_item[gui_menu.indexInventory].item_amount;

        //移動元スロットは空にする
        gui_menu.quest_item[gui_menu.indexInventory].item_id = 0;
        // The source slot is then reset to an empty state: item_id 0, isItem false, no effect,
        // amount 1, linkIndex -1 and equipmentType Null. linkIndex is not copied to the target; it
        // is only reset on the source.
        gui_menu.quest_item[gui_menu.indexInventory].isItem = false;
        gui_menu.quest_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
        gui_menu.quest_item[gui_menu.indexInventory].item_amount = 1;
        gui_menu.quest_item[gui_menu.indexInventory].linkIndex = -1;
        gui_menu.quest_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;


        //入れ替え元となるスロットを現在の移動先に変更しておく
        gui_menu.indexInventory = intSel;

        // The selection follows the moved item, so clicking another blank moves it again without
        // reselecting it. Quest_Enable(null) runs only after both slots are updated.
        Quest_Enable(null);
    }

    /// <summary>
    /// Each MapAllNoN handler passes a fixed Japanese name and a fixed English name, and
    /// MapAlls_Click shows one of them.
    /// </summary>
    public void MapAllNo1_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "デルコルオリンの湿地", "Wetlands of Delcolorin");
    }
    public void MapAllNo2_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "デルコルオリン族の聖域", "Sanctuary of Delcolorin");
    }
    public void MapAllNo3_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ポノロロアの巣", "Nest of Ponororoa");
    }
    public void MapAllNo4_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "聖地", "Holy place");
    }
    public void MapAllNo5_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ネヴァミの水源", "Water source of Nevami");
    }
    public void MapAllNo6_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "アースガルド街道", "Asgard road");
    }
    public void MapAllNo7_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ウディレの森", "Forest Udire");
    }
    public void MapAllNo8_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ニミドの森", "Forest Nimdo");
    }
    public void MapAllNo9_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ロスタの地下道", "Rosters of the underpass");
    }
    public void MapAllNo10_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ティターノ族の聖域", "Sanctuary of titano");
    }
    public void MapAllNo11_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "忘却のネヴァミ", "Nevami of forgetting");
    }
    public void MapAllNo12_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ネヴァミの池（北）", "Pond of Nevami(North)");
    }
    public void MapAllNo13_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ネヴァミの池（南）", "Pond of Nevami(South)");
    }
    public void MapAllNo14_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "タフト砂漠", "Taft desert");
    }
    public void MapAllNo15_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ニミド草原（北）", "Nimdo grassland(North)");
    }
    public void MapAllNo16_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ニミド草原（南）", "Nimdo grassland(South)");
    }
    public void MapAllNo17_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ティターノ街道", "Titano road");
    }
    public void MapAllNo18_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "アルフの聖域", "Sanctuary of Alf");
    }
    public void MapAllNo19_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ルンダの道", "Lunda road");
    }
    public void MapAllNo20_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ヘス草原", "Hess plains");
    }
    public void MapAllNo21_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ブリーム草原", "Breem grassland");
    }
    public void MapAllNo22_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ニミド平原（東）", "Nimdo Plain(east)");
    }
    public void MapAllNo23_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "フサ平原", "Husa plains");
    }
    public void MapAllNo24_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "フォルオス街道", "Folus Road");
    }
    public void MapAllNo25_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "アルフ街道", "Alf road");
    }
    public void MapAllNo26_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "シール草原（北）", "Seal grassland(North)");
    }
    public void MapAllNo27_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "シール草原（南）", "Seal grassland(South)");
    }
    public void MapAllNo28_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ブリームの森", "Breem forest");
    }
    public void MapAllNo29_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "エルラン街道", "Elran road");
    }
    public void MapAllNo30_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ボデオ島", "Bodeo Island");
    }
    public void MapAllNo31_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "フォルオス族の聖域", "Sanctuary of Folus");
    }
    public void MapAllNo32_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "マグオス流刑場", "Magos exile field");
    }
    public void MapAllNo33_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "マグオス街道", "Magos road");
    }
    public void MapAllNo34_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "メーン山脈（西）", "Maine Mountains(west)");
    }
    public void MapAllNo35_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ワイトの関所", "Barrier of Wight");
    }
    public void MapAllNo36_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "エルラン城", "Elran Castle");
    }
    public void MapAllNo37_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "カリオスの森（北）", "Karos Forest(North)");
    }
    public void MapAllNo38_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "カリオスの森（南）", "Karos Forest(South)");
    }
    public void MapAllNo39_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "メーン山脈（北）", "Maine Mountains(North)");
    }
    public void MapAllNo40_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "メーン山脈（東）", "Maine Mountains(East)");
    }
    public void MapAllNo41_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ワイト湿地", "Wight wetlands");
    }
    public void MapAllNo42_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ワイトの森（西）", "Wight Forest(West)");
    }
    public void MapAllNo43_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ビオック街道", "Vioc road");
    }
    public void MapAllNo44_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ビオック城", "Vioc Castle");
    }
    public void MapAllNo45_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ヘル神の寝室", "Bedroom of Hel");
    }
    public void MapAllNo46_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ヘルヘイムゲート", "Helheim gate");
    }
    public void MapAllNo47_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ワイトの森（東）", "Wight Forest(East)");
    }
    public void MapAllNo57_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "マクラスコロッセオ", "Makrus Colosseum");
    }
    public void MapAllNo64_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "フォルオスの隠れ里", "Secret village of Folus");
    }
    public void MapAllNo65_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ミッドガルド地下通路", "Midgard underground passage");
    }
    public void MapAllNo66_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ヴァンポロス教団", "Vampolos cult");
    }
    public void MapAllNo67_Click(iGUIImage caller)
    {
        MapAlls_Click(caller, "ミッドガルド城", "Midgard Castle");
    }

    //地図全体表示を押したときの処理
    public void MapAlls_Click(iGUIImage caller, string strMapName, string strMapNameEng)
    {
        // The first string argument is shown when lang is 1, and the second for any other value.
        if (heroController.lang == 1)
        {
            MapAllComment.label.text = strMapName;
        }
        else
        {
            MapAllComment.label.text = strMapNameEng;
        }
    }

    //装備品表示用数値設定処理
    string GetEffectPlus(GUI_Menu.AddItemEffect itemEffect)
    {
        // Any effect other than None gets a marker: a full-width at sign when lang is 1, an ASCII
        // one otherwise. With no effect the result is an empty string, so callers can append it
        // unconditionally.
        if (itemEffect != GUI_Menu.AddItemEffect.None)
        {
            if (heroController.lang == 1)
            {
                // Full-width form of the marker, used with the lang-1 text.
                return "＠";
            }
            else
            {
                return "@";
            }
        }
        else
        {
            return string.Empty;
        }
    }

    //装備品効果説明用
    string GetEffectName(GUI_Menu.AddItemEffect itemEffect)
    {
        // Each language has its own chain over the thirteen named effects. None, and any value not
        // in the chain, falls through to the empty string at the end.
        if (itemEffect != GUI_Menu.AddItemEffect.None)
        {
            if (heroController.lang == 1)
            {
                if (itemEffect == GUI_Menu.AddItemEffect.ATK)
                {
                    return "ATK効果発動";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.SPD)
                {
                    return "SPD効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.HIT)
                {
                    return "HIT効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.DEF)
                {
                    return "DEF効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Fire)
                {
                    return "炎効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Wind)
                {
                    return "風効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Water)
                {
                    return "水効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Thunder)
                {
                    return "雷効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Stun)
                {
                    return "窒息効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Poison)
                {
                    return "毒効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Snare)
                {
                    return "足止め効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Heal)
                {
                    return "回復効果付き";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Blood)
                {
                    return "出血効果付き";
                }
            }
            else
            {
                if (itemEffect == GUI_Menu.AddItemEffect.ATK)
                {
                    return "Add ATK Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.SPD)
                {
                    return "Add SPD Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.HIT)
                {
                    return "Add HIT Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.DEF)
                {
                    return "Add DEF Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Fire)
                {
                    return "Add Fire Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Wind)
                {
                    return "Add Wind Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Water)
                {
                    return "Add Water Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Thunder)
                {
                    return "Add Thunder Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Stun)
                {
                    return "Add Stun Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Poison)
                {
                    return "Add Poison Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Snare)
                {
                    return "Add Snare Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Heal)
                {
                    return "Add Heal Effect";
                }
                else if (itemEffect == GUI_Menu.AddItemEffect.Blood)
                {
                    return "Add Blood Effect";
                }
            }
        }
        // Shared fall-through for None and for any effect value not matched above in either
        // language.
        return string.Empty;

    }

    //ターゲット選択して敵に急接近、攻撃範囲到達後に攻撃処理に移行
    void TargetAndRun(int intIndex)
    {
        //ターゲット未取得の場合は一切処理を行わない
        if (heroController.target != null)
        {
            //スキルテーブルのインデックス番号を認識
            int n = playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id);

            //リキャストタイム中は次の処理を行わない
            if (playerSkill.activeSkillAttack[n].recastTimer > 0) return;

            //ターゲット状態維持
            heroController.TagetMob = true;

            //ターゲットを向く
            heroController.LookAtTarget(heroController.target.transform.position);

            //ターゲットとの間の距離を認識
            destinationDistance = Vector3.Distance(heroController.target.transform.position, heroController.transform.position);

            //リキャストタイム以外ならば
            if (playerSkill.activeSkillAttack[n].recastTimer < 0)
            {
                //スキルの射程距離を登録
                heroController.skillRange = playerSkill.activeSkillAttack[n].skillRange;


                //自機と対象の間の距離が射程距離以内ならば詠唱に移行
                if (destinationDistance <= playerSkill.activeSkillAttack[n].skillRange)
                {
                    //攻撃事前処理に移行
                    heroController.GetCastID(gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id);
                }
                //自機と対象の間の距離が射程距離外であれば対象まで移動
                else
                {
                    //ターゲット追尾攻撃状態
                    heroController.useSkill = true;

                    //目標地点まで移動
                    heroController.ClickToMove();
                }
            }
        }
    }

    //実際のスキルの参照インデックスを取得し、ポイントを降りなおす処理。
    object GetSkills(int skillId)
    {
        //攻撃スキルの場合
        for (int i = 0; i < playerSkill.activeSkillAttack.Count; i++)
        {
            // Attack skills are searched before buffs, and the first ID match wins. The stored
            // skillPoint is refreshed from the gui_menu tables before the entry is returned. The
            // return type is object, so callers must cast it. The method returns null when neither
            // list holds the ID.
            if (playerSkill.activeSkillAttack[i].skillID == skillId)
            {
                //スキルポイントを現在の設定値に再定義する
                playerSkill.activeSkillAttack[i].skillPoint = GetSkillPoint(skillId);
                return playerSkill.activeSkillAttack[i];
            }
        }

        //バフスキルの場合
        for (int i = 0; i < playerSkill.activeSkillBuff.Count; i++)
        {
            if (playerSkill.activeSkillBuff[i].skillID == skillId)
            {
                playerSkill.activeSkillBuff[i].skillPoint = GetSkillPoint(skillId);
                // Same refresh as for attack skills, applied to the matching buff entry.
                return playerSkill.activeSkillBuff[i];
            }
        }

        // Reached only when neither list holds skillId.
        return null;
    }

    //指定したスキルIDのスキルポイント設定値を取得する処理
    int GetSkillPoint(int skillId)
    {
        //片手ソードマネ
        if (skillId < 2000)
        {
            // Skill IDs below 2000 use table A, 2000 to 2999 use table B, and 3000 to 3999 use
            // table C, so 2005 is looked up in B. Only the first eight entries of each table are
            // scanned, and the first matching skill_id gives the result.
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_A[i].skill_id == skillId)
                {
                    return gui_menu.skill_point_A[i].point;
                }
            }
        }
        //槍マネ
        else if (skillId < 3000)
        {
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_B[i].skill_id == skillId)
                {
                    return gui_menu.skill_point_B[i].point;
                }
            }
        }
        //魔法スキル
        else if (skillId < 4000)
        {
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_C[i].skill_id == skillId)
                {
                    return gui_menu.skill_point_C[i].point;
                }
            }
        }
        // Zero is returned both for an ID of 4000 or more and for an ID with no table entry, so
        // callers cannot tell either case apart from a skill with zero points.
        return 0;
    }

    //スキルポイント配分を初期化する処理
    void ResetSkillPoint()
    {
        //片手ソードマネ
        for (int i = 0; i < 8; i++)
        {
            // Only point is cleared in each of the three eight-entry tables. skill_id is kept, so
            // lookups by ID still find their entries afterwards.
            gui_menu.skill_point_A[i].point = 0;
        }

        //槍マネ
        for (int i = 0; i < 8; i++)
        {
            gui_menu.skill_point_B[i].point = 0;
        }
        //魔法スキル

        for (int i = 0; i < 8; i++)
        {
            gui_menu.skill_point_C[i].point = 0;
        }
    }

    //スキルポイント追加処理
    void AddSkillPoint(int skillId, int intAddValue)
    {
        //片手ソードマネ
        if (skillId < 2000)
        {
            // Uses the same ID ranges and eight-entry scans as GetSkillPoint, and adds exactly one
            // to the first entry whose skill_id matches. An ID with no match, or an ID of 4000 or
            // more, changes nothing.
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_A[i].skill_id == skillId)
                {
                    gui_menu.skill_point_A[i].point += 1;
                    // Returns after the first match, so when a table holds the same skill_id twice
                    // only the earlier entry is incremented. GetSkillPoint also reads the earlier
                    // entry, so the two stay consistent.
                    return;
                }
            }
        }
        else if (skillId < 3000)
        {
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_B[i].skill_id == skillId)
                {
                    gui_menu.skill_point_B[i].point += 1;
                    return;
                }
            }
        }
        else if (skillId < 4000)
        {
            for (int i = 0; i < 8; i++)
            {
                if (gui_menu.skill_point_C[i].skill_id == skillId)
                {
                    gui_menu.skill_point_C[i].point += 1;
                    return;
                }
            }
        }

    }
}
