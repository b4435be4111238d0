/*
 * Drives the village screen's shop panel and the click handling shared by the 48 bag slots.
 * Shop_Enable copies the bag contents from gui_menu.bag_item into the 48 shop-side slot widgets
 * and the first 16 entries of gui_menu.itemShop[0].itemID into the shop display, then, when raised
 * by the panel itself, fades the panel in through repeated LoadShop calls that pause the game once
 * it is opaque. Clicking an occupied bag slot stores its index in gui_menu.indexInventory and
 * fills the description, stat-difference labels and action buttons. A following click on a blank
 * slot moves that item there and repoints hot-key links, while Shop_Disable sets the index back to
 * -1. The fields SItem, BItem and SItemAmount are shared scratch references reassigned for each
 * slot.
 */
using UnityEngine;
using iGUI;


public partial class iGUICode_BreemVillage : MonoBehaviour
{
    //*********************************************
    //  Shop
    //*********************************************
    //   ショップが表示されたときに呼び出される（Show Event）
    //
    public void Shop_Enable(iGUIPanel caller)
    {
        // A non-null caller means the panel's own show event, so opacity is reset to 0 for the
        // fade started at the end; a null caller only refreshes the slot contents and coin count
        // without fading or clearing the comment labels.
        if (caller != null)
        {
            Shop.setOpacity(0.0f);

            ShopComment.label.text = string.Empty;

            // 追加効果の表示
            AddEffect2.label.text = string.Empty;
        }

        // Without the item database nothing is filled in, but a non-null caller still starts the
        // fade below.
        if (Item_Data.instance != null)
        {
            // One pass per bag index 0–47, matching the 48 ShopItem/ShopBlank/ShopItemAmount
            // widget triples, so gui_menu.bag_item must hold at least 48 entries.
            for (int i = 0; i < 48; i++)
            {

                // The if-chain maps index i to widget triple i+1, for example i = 0 selects
                // ShopItem1, ShopBlank1 and ShopItemAmount1; the fields keep the last triple (48)
                // after the loop ends.
                if (i == 0)
                {
                    SItem = ShopItem1;
                    BItem = ShopBlank1;
                    SItemAmount = ShopItemAmount1;
                }
                else if (i == 1)
                {
                    SItem = ShopItem2;
                    BItem = ShopBlank2;
                    SItemAmount = ShopItemAmount2;
                }
                else if (i == 2)
                {
                    SItem = ShopItem3;
                    BItem = ShopBlank3;
                    SItemAmount = ShopItemAmount3;
                }
                else if (i == 3)
                {
                    SItem = ShopItem4;
                    BItem = ShopBlank4;
                    SItemAmount = ShopItemAmount4;
                }
                else if (i == 4)
                {
                    SItem = ShopItem5;
                    BItem = ShopBlank5;
                    SItemAmount = ShopItemAmount5;
                }
                else if (i == 5)
                {
                    SItem = ShopItem6;
                    BItem = ShopBlank6;
                    SItemAmount = ShopItemAmount6;
                }
                else if (i == 6)
                {
                    SItem = ShopItem7;
                    BItem = ShopBlank7;
                    SItemAmount = ShopItemAmount7;
                }
                else if (i == 7)
                {
                    SItem = ShopItem8;
                    BItem = ShopBlank8;
                    SItemAmount = ShopItemAmount8;
                }
                else if (i == 8)
                {
                    SItem = ShopItem9;
                    BItem = ShopBlank9;
                    SItemAmount = ShopItemAmount9;
                }
                else if (i == 9)
                {
                    SItem = ShopItem10;
                    BItem = ShopBlank10;
                    SItemAmount = ShopItemAmount10;
                }
                else if (i == 10)
                {
                    SItem = ShopItem11;
                    BItem = ShopBlank11;
                    SItemAmount = ShopItemAmount11;
                }
                else if (i == 11)
                {
                    SItem = ShopItem12;
                    BItem = ShopBlank12;
                    SItemAmount = ShopItemAmount12;
                }
                else if (i == 12)
                {
                    SItem = ShopItem13;
                    BItem = ShopBlank13;
                    SItemAmount = ShopItemAmount13;
                }
                else if (i == 13)
                {
                    SItem = ShopItem14;
                    BItem = ShopBlank14;
                    SItemAmount = ShopItemAmount14;
                }
                else if (i == 14)
                {
                    SItem = ShopItem15;
                    BItem = ShopBlank15;
                    SItemAmount = ShopItemAmount15;
                }
                else if (i == 15)
                {
                    SItem = ShopItem16;
                    BItem = ShopBlank16;
                    SItemAmount = ShopItemAmount16;
                }
                else if (i == 16)
                {
                    SItem = ShopItem17;
                    BItem = ShopBlank17;
                    SItemAmount = ShopItemAmount17;
                }
                else if (i == 17)
                {
                    SItem = ShopItem18;
                    BItem = ShopBlank18;
                    SItemAmount = ShopItemAmount18;
                }
                else if (i == 18)
                {
                    SItem = ShopItem19;
                    BItem = ShopBlank19;
                    SItemAmount = ShopItemAmount19;
                }
                else if (i == 19)
                {
                    SItem = ShopItem20;
                    BItem = ShopBlank20;
                    SItemAmount = ShopItemAmount20;
                }
                else if (i == 20)
                {
                    SItem = ShopItem21;
                    BItem = ShopBlank21;
                    SItemAmount = ShopItemAmount21;
                }
                else if (i == 21)
                {
                    SItem = ShopItem22;
                    BItem = ShopBlank22;
                    SItemAmount = ShopItemAmount22;
                }
                else if (i == 22)
                {
                    SItem = ShopItem23;
                    BItem = ShopBlank23;
                    SItemAmount = ShopItemAmount23;
                }
                else if (i == 23)
                {
                    SItem = ShopItem24;
                    BItem = ShopBlank24;
                    SItemAmount = ShopItemAmount24;
                }
                else if (i == 24)
                {
                    SItem = ShopItem25;
                    BItem = ShopBlank25;
                    SItemAmount = ShopItemAmount25;
                }
                else if (i == 25)
                {
                    SItem = ShopItem26;
                    BItem = ShopBlank26;
                    SItemAmount = ShopItemAmount26;
                }
                else if (i == 26)
                {
                    SItem = ShopItem27;
                    BItem = ShopBlank27;
                    SItemAmount = ShopItemAmount27;
                }
                else if (i == 27)
                {
                    SItem = ShopItem28;
                    BItem = ShopBlank28;
                    SItemAmount = ShopItemAmount28;
                }
                else if (i == 28)
                {
                    SItem = ShopItem29;
                    BItem = ShopBlank29;
                    SItemAmount = ShopItemAmount29;
                }
                else if (i == 29)
                {
                    SItem = ShopItem30;
                    BItem = ShopBlank30;
                    SItemAmount = ShopItemAmount30;
                }
                else if (i == 30)
                {
                    SItem = ShopItem31;
                    BItem = ShopBlank31;
                    SItemAmount = ShopItemAmount31;
                }
                else if (i == 31)
                {
                    SItem = ShopItem32;
                    BItem = ShopBlank32;
                    SItemAmount = ShopItemAmount32;
                }
                else if (i == 32)
                {
                    SItem = ShopItem33;
                    BItem = ShopBlank33;
                    SItemAmount = ShopItemAmount33;
                }
                else if (i == 33)
                {
                    SItem = ShopItem34;
                    BItem = ShopBlank34;
                    SItemAmount = ShopItemAmount34;
                }
                else if (i == 34)
                {
                    SItem = ShopItem35;
                    BItem = ShopBlank35;
                    SItemAmount = ShopItemAmount35;
                }
                else if (i == 35)
                {
                    SItem = ShopItem36;
                    BItem = ShopBlank36;
                    SItemAmount = ShopItemAmount36;
                }
                else if (i == 36)
                {
                    SItem = ShopItem37;
                    BItem = ShopBlank37;
                    SItemAmount = ShopItemAmount37;
                }
                else if (i == 37)
                {
                    SItem = ShopItem38;
                    BItem = ShopBlank38;
                    SItemAmount = ShopItemAmount38;
                }
                else if (i == 38)
                {
                    SItem = ShopItem39;
                    BItem = ShopBlank39;
                    SItemAmount = ShopItemAmount39;
                }
                else if (i == 39)
                {
                    SItem = ShopItem40;
                    BItem = ShopBlank40;
                    SItemAmount = ShopItemAmount40;
                }
                else if (i == 40)
                {
                    SItem = ShopItem41;
                    BItem = ShopBlank41;
                    SItemAmount = ShopItemAmount41;
                }
                else if (i == 41)
                {
                    SItem = ShopItem42;
                    BItem = ShopBlank42;
                    SItemAmount = ShopItemAmount42;
                }
                else if (i == 42)
                {
                    SItem = ShopItem43;
                    BItem = ShopBlank43;
                    SItemAmount = ShopItemAmount43;
                }
                else if (i == 43)
                {
                    SItem = ShopItem44;
                    BItem = ShopBlank44;
                    SItemAmount = ShopItemAmount44;
                }
                else if (i == 44)
                {
                    SItem = ShopItem45;
                    BItem = ShopBlank45;
                    SItemAmount = ShopItemAmount45;
                }
                else if (i == 45)
                {
                    SItem = ShopItem46;
                    BItem = ShopBlank46;
                    SItemAmount = ShopItemAmount46;
                }
                else if (i == 46)
                {
                    SItem = ShopItem47;
                    BItem = ShopBlank47;
                    SItemAmount = ShopItemAmount47;
                }
                else if (i == 47)
                {
                    SItem = ShopItem48;
                    BItem = ShopBlank48;
                    SItemAmount = ShopItemAmount48;
                }

                // A null lookup is treated as an empty slot: the item image is hidden and the
                // blank image shown in its place.
                Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.bag_item[i].item_id);
                if (item != null)
                {
                    SItem.image = item.item_Img;
                    SItem.setEnabled(true);
                    BItem.setEnabled(false);

                    // The amount badge is hidden first and shown only for stacks above one, so an
                    // amount of 1 shows no number and an amount of 5 shows "5".
                    SItemAmount.setEnabled(false);
                    if (gui_menu.bag_item[i].item_amount > 1)
                    {
                        SItemAmount.label.text = gui_menu.bag_item[i].item_amount.ToString();
                        SItemAmount.setEnabled(true);
                    }
                }
                else
                {
                    SItem.setEnabled(false);
                    BItem.setEnabled(true);

                    SItemAmount.setEnabled(false);
                }
            }

            // Fills the 16 shop display slots from the first shop list; with itemID.Count = 3,
            // slots Shop1–Shop3 show item images and Shop4–Shop16 are disabled.
            for (int i = 0; i < 16; i++)
            {
                if (i == 0)
                {
                    SItem = Shop1;
                }
                else if (i == 1)
                {
                    SItem = Shop2;
                }
                else if (i == 2)
                {
                    SItem = Shop3;
                }
                else if (i == 3)
                {
                    SItem = Shop4;
                }
                else if (i == 4)
                {
                    SItem = Shop5;
                }
                else if (i == 5)
                {
                    SItem = Shop6;
                }
                else if (i == 6)
                {
                    SItem = Shop7;
                }
                else if (i == 7)
                {
                    SItem = Shop8;
                }
                else if (i == 8)
                {
                    SItem = Shop9;
                }
                else if (i == 9)
                {
                    SItem = Shop10;
                }
                else if (i == 10)
                {
                    SItem = Shop11;
                }
                else if (i == 11)
                {
                    SItem = Shop12;
                }
                else if (i == 12)
                {
                    SItem = Shop13;
                }
                else if (i == 13)
                {
                    SItem = Shop14;
                }
                else if (i == 14)
                {
                    SItem = Shop15;
                }
                else if (i == 15)
                {
                    SItem = Shop16;
                }

                // The count check keeps itemID[i] from being read past the end of the list.
                if (gui_menu.itemShop[0].itemID.Count > i)
                {
                    Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.itemShop[0].itemID[i]);
                    if (item != null)
                    {
                        SItem.image = item.item_Img;
                        SItem.setEnabled(true);
                    }
                }
                else
                {
                    SItem.setEnabled(false);
                }
            }

            // The coin label is refreshed on every call, including the null-caller refreshes.
            ShopCoinNumber.label.text = gui_menu.money.ToString();
        }

        if (caller != null)
        {
            // Starts the fade-in after 0.1 seconds; only the show event schedules it, matching the
            // opacity reset at the top.
            Invoke("LoadShop", 0.1f);
        }
    }

    /// <summary>
    /// Each call raises panel opacity by 0.2 and reschedules itself 0.1 seconds later until opacity
    /// reaches 1, so starting from 0 the fade takes about five steps, roughly half a second.
    /// </summary>
    void LoadShop()
    {
        Shop.setOpacity(Shop.opacity + 0.2f);

        if (Shop.opacity < 1.0f)
        {
            Invoke("LoadShop", 0.1f);
        }
        else {
            // Scaled time is frozen only after the fade ends, because Invoke runs on scaled time
            // and a timeScale of 0 would stop the rescheduled LoadShop calls mid-fade.
            Time.timeScale = 0.0f;
        }
    }

    /// <summary>
    /// Setting indexInventory to -1 clears the current selection, which makes BagBlanks_Click
    /// return early until another occupied slot is clicked; the selection markers and alerts are
    /// hidden along with it.
    /// </summary>
    public void Shop_Disable(iGUIPanel caller)
    {
        gui_menu.indexInventory = -1;

        BagSelect.setEnabled(false);
        SoukoSelect.setEnabled(false);
        ShopSelect.setEnabled(false);

        // Quest
        QuestSelect.setEnabled(false);

        // Item_Shop
        ShopItemAlert.setEnabled(false);

        // Shop
        ShopAlert.setEnabled(false);
    }


    //********************************************************
    //  アイテム共通アクション
    //********************************************************

    public void BagItem1_Click(iGUIImage caller)
    {
        // Each BagItemN_Click handler forwards its zero-based slot index, so BagItem1 passes 0 and
        // BagItem48 passes 47.
        BagItems_Click(caller, 0);
    }
    public void BagItem2_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 1);
    }
    public void BagItem3_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 2);
    }
    public void BagItem4_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 3);
    }
    public void BagItem5_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 4);
    }
    public void BagItem6_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 5);
    }
    public void BagItem7_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 6);
    }
    public void BagItem8_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 7);
    }
    public void BagItem9_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 8);
    }
    public void BagItem10_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 9);
    }
    public void BagItem11_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 10);
    }
    public void BagItem12_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 11);
    }
    public void BagItem13_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 12);
    }
    public void BagItem14_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 13);
    }
    public void BagItem15_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 14);
    }
    public void BagItem16_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 15);
    }
    public void BagItem17_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 16);
    }
    public void BagItem18_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 17);
    }
    public void BagItem19_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 18);
    }
    public void BagItem20_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 19);
    }
    public void BagItem21_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 20);
    }
    public void BagItem22_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 21);
    }
    public void BagItem23_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 22);
    }
    public void BagItem24_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 23);
    }
    public void BagItem25_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 24);
    }
    public void BagItem26_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 25);
    }
    public void BagItem27_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 26);
    }
    public void BagItem28_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 27);
    }
    public void BagItem29_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 28);
    }
    public void BagItem30_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 29);
    }
    public void BagItem31_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 30);
    }
    public void BagItem32_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 31);
    }
    public void BagItem33_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 32);
    }
    public void BagItem34_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 33);
    }
    public void BagItem35_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 34);
    }
    public void BagItem36_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 35);
    }
    public void BagItem37_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 36);
    }
    public void BagItem38_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 37);
    }
    public void BagItem39_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 38);
    }
    public void BagItem40_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 39);
    }
    public void BagItem41_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 40);
    }
    public void BagItem42_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 41);
    }
    public void BagItem43_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 42);
    }
    public void BagItem44_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 43);
    }
    public void BagItem45_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 44);
    }
    public void BagItem46_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 45);
    }
    public void BagItem47_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 46);
    }
    public void BagItem48_Click(iGUIImage caller)
    {
        BagItems_Click(caller, 47);
    }

    /// <summary>
    /// Selects an occupied bag slot: records it as the move source, writes its text and
    /// added-effect name, shows stat changes against equipped gear and decides which action buttons
    /// are enabled. The looked-up item is read without a null check, so the slot's item_id must
    /// resolve through Get_Item.
    /// </summary>
    public void BagItems_Click(iGUIImage caller, int intIndex)
    {
        // 装備変更時の基礎数値を消去する
        SummaryAttackSa.label.text = string.Empty;
        // All six difference labels are cleared first so that an item which is neither potion nor
        // equipment does not keep the numbers from the previous selection.
        SummaryDefendSa.label.text = string.Empty;
        SummarySpeedSa.label.text = string.Empty;
        SummaryHitSa.label.text = string.Empty;
        MoveSpeedSa.label.text = string.Empty;
        CriticalSa.label.text = string.Empty;

        // ItemCanMove is the second gate checked by BagBlanks_Click; setting it here lets the next
        // blank-slot click move this item.
        ItemCanMove = true;

        BagSelect.setEnabled(true);
        BagSelect.setPosition(caller.positionAndSize.position);

        // This index is the source slot that BagBlanks_Click reads and empties.
        gui_menu.indexInventory = intIndex;

        // どのアイテムが選択されたか
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.bag_item[intIndex].item_id);

        // lang 1 builds the text from item_Name and description with a 売価 price label; any other
        // value uses item_NameEng, descriptionEng and "Sell:". Either way the first line is name,
        // effect suffix and price, and the description follows after a newline.
        if (heroController.lang == 1)
        {
            Comment.label.text = item.item_Name
                                            + GetEffectPlus(gui_menu.bag_item[intIndex].addItemEffect)
                                            + "  売価:" + item.price.ToString() + "\n"
                                            + item.description;
        }else {
            Comment.label.text = item.item_NameEng
                                            + GetEffectPlus(gui_menu.bag_item[intIndex].addItemEffect)
                                            + "  Sell:" + item.price.ToString() + "\n"
                                            + item.descriptionEng;
        }

        // 追加効果の表示
        AddEffect.label.text = GetEffectName(gui_menu.bag_item[intIndex].addItemEffect);

        // SelectionItem keeps the selected slot's id, equipment type and added effect alongside
        // indexInventory.
        SelectionItem.item_id = gui_menu.bag_item[intIndex].item_id;
        SelectionItem.equipmentType = gui_menu.bag_item[intIndex].equipmentType;
        SelectionItem.addItemEffect = gui_menu.bag_item[intIndex].addItemEffect;

        // For potions and equipment, each of the six equipped slots holding an item of the same
        // equipment_Type is compared stat by stat, new minus equipped. For example atk 12 against
        // an equipped 8 shows a red "+4", and 5 against 8 shows a cyan "-3". If several slots
        // match, the last one compared sets the labels.
        if (item.potion || item.equipment_Type != Item_Data.Equipment_Type.Null)
        {
            bool blnSameType = false;
            for (int i = 0; i < 6; i++)
            {
                Item_Data.Item itemEqu = Item_Data.instance.Get_Item(gui_menu.slotEquipment_item[i].item_id);

                if (itemEqu != null)
                {
                    if (item.equipment_Type == itemEqu.equipment_Type)
                    {
                        // 装備品選択画面の攻撃力や防御力を変化させる
                        addPlusDisp(SummaryAttackSa, item.atk - itemEqu.atk);
                        addPlusDisp(SummaryDefendSa, item.def - itemEqu.def);
                        addPlusDisp(SummarySpeedSa, item.spd - itemEqu.spd);
                        addPlusDisp(SummaryHitSa, item.hit - itemEqu.hit);

                        addPlusDisp(MoveSpeedSa, item.moveSpd - itemEqu.moveSpd);
                        addPlusDisp(CriticalSa, item.criPercent - itemEqu.criPercent);

                        blnSameType = true;
                    }
                }
            }

            // When no equipped item shares the type, the item's own stats are shown as the full
            // change, so atk 6 shows "+6".
            if (blnSameType == false)
            {
                addPlusDisp(SummaryAttackSa, item.atk);
                addPlusDisp(SummaryDefendSa, item.def);
                addPlusDisp(SummarySpeedSa, item.spd);
                addPlusDisp(SummaryHitSa, item.hit);

                addPlusDisp(MoveSpeedSa, item.moveSpd);
                addPlusDisp(CriticalSa, item.criPercent);
            }

            // The equip button depends only on the item being a potion or having an equipment
            // type, not on whether a matching item is already worn.
            ItemEquip.setEnabled(true);
        }
        else {
            ItemEquip.setEnabled(false);
        }

        // The use button is enabled for a fixed set of ids and for the 3012–3019 range. Because &&
        // binds tighter than ||, the range test is evaluated as one term.
        if (gui_menu.bag_item[intIndex].item_id == 3001
            || gui_menu.bag_item[intIndex].item_id >= 3012 && gui_menu.bag_item[intIndex].item_id <= 3019 //3012～3019の宝石
            || gui_menu.bag_item[intIndex].item_id == 3088
            || gui_menu.bag_item[intIndex].item_id == 3089
            || gui_menu.bag_item[intIndex].item_id == 3091
            || gui_menu.bag_item[intIndex].item_id == 3096
            || gui_menu.bag_item[intIndex].item_id == 3097
            || gui_menu.bag_item[intIndex].item_id == 3114
            || gui_menu.bag_item[intIndex].item_id == 3125)
        {
            ItemUse.setEnabled(true);
        }
        else if (gui_menu.bag_item[intIndex].item_id >= 3002 && gui_menu.bag_item[intIndex].item_id <= 3011 && gui_menu.bag_item[intIndex].item_amount >= 3
             )
        {
            // Ids 3002–3011 are usable only in stacks of three or more, so id 3005 with amount 2
            // leaves the button disabled and amount 3 enables it.
            ItemUse.setEnabled(true);
        }
        else {
            ItemUse.setEnabled(false);
        }

        // ショップ関係
        BagAlert.setEnabled(true);

        // 装備関係
        EquipmentAlert.setEnabled(false);
        
    }

    /// <summary>
    /// Each BagBlankN_Click handler passes its zero-based index, then calls Bag_Enable(null)
    /// whether or not the move below was carried out.
    /// </summary>
    public void BagBlank1_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 0);
        Bag_Enable(null);
    }
    public void BagBlank2_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 1);
        Bag_Enable(null);
    }
    public void BagBlank3_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 2);
        Bag_Enable(null);
    }
    public void BagBlank4_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 3);
        Bag_Enable(null);
    }
    public void BagBlank5_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 4);
        Bag_Enable(null);
    }
    public void BagBlank6_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 5);
        Bag_Enable(null);
    }
    public void BagBlank7_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 6);
        Bag_Enable(null);
    }
    public void BagBlank8_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 7);
        Bag_Enable(null);
    }
    public void BagBlank9_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 8);
        Bag_Enable(null);
    }
    public void BagBlank10_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 9);
        Bag_Enable(null);
    }
    public void BagBlank11_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 10);
        Bag_Enable(null);
    }
    public void BagBlank12_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 11);
        Bag_Enable(null);
    }
    public void BagBlank13_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 12);
        Bag_Enable(null);
    }
    public void BagBlank14_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 13);
        Bag_Enable(null);
    }
    public void BagBlank15_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 14);
        Bag_Enable(null);
    }
    public void BagBlank16_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 15);
        Bag_Enable(null);
    }
    public void BagBlank17_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 16);
        Bag_Enable(null);
    }
    public void BagBlank18_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 17);
        Bag_Enable(null);
    }
    public void BagBlank19_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 18);
        Bag_Enable(null);
    }
    public void BagBlank20_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 19);
        Bag_Enable(null);
    }
    public void BagBlank21_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 20);
        Bag_Enable(null);
    }
    public void BagBlank22_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 21);
        Bag_Enable(null);
    }
    public void BagBlank23_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 22);
        Bag_Enable(null);
    }
    public void BagBlank24_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 23);
        Bag_Enable(null);
    }
    public void BagBlank25_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 24);
        Bag_Enable(null);
    }
    public void BagBlank26_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 25);
        Bag_Enable(null);
    }
    public void BagBlank27_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 26);
        Bag_Enable(null);
    }
    public void BagBlank28_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 27);
        Bag_Enable(null);
    }
    public void BagBlank29_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 28);
        Bag_Enable(null);
    }
    public void BagBlank30_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 29);
        Bag_Enable(null);
    }
    public void BagBlank31_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 30);
        Bag_Enable(null);
    }
    public void BagBlank32_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 31);
        Bag_Enable(null);
    }
    public void BagBlank33_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 32);
        Bag_Enable(null);
    }
    public void BagBlank34_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 33);
        Bag_Enable(null);
    }
    public void BagBlank35_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 34);
        Bag_Enable(null);
    }
    public void BagBlank36_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 35);
        Bag_Enable(null);
    }
    public void BagBlank37_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 36);
        Bag_Enable(null);
    }
    public void BagBlank38_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 37);
        Bag_Enable(null);
    }
    public void BagBlank39_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 38);
        Bag_Enable(null);
    }
    public void BagBlank40_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 39);
        Bag_Enable(null);
    }
    public void BagBlank41_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 40);
        Bag_Enable(null);
    }
    public void BagBlank42_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 41);
        Bag_Enable(null);
    }
    public void BagBlank43_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 42);
        Bag_Enable(null);
    }
    public void BagBlank44_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 43);
        Bag_Enable(null);
    }
    public void BagBlank45_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 44);
        Bag_Enable(null);
    }
    public void BagBlank46_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 45);
        Bag_Enable(null);
    }
    public void BagBlank47_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 46);
        Bag_Enable(null);
    }
    public void BagBlank48_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 47);
        Bag_Enable(null);
    }
    /// <summary>
    /// Moves the selected item into a blank slot. Nothing happens while no slot is selected (index
    /// -1) or ItemCanMove is false. Example: after clicking BagItem4 (index 3), clicking BagBlank10
    /// copies bag_item[3] into bag_item[9], resets bag_item[3] to an empty slot, repoints hot keys
    /// linked to 3 to 9, and sets the selection to 9.
    /// </summary>
    public void BagBlanks_Click(iGUIImage caller, int intIndex)
    {
        if (gui_menu.indexInventory < 0)
        {
            return;
        }

        if (ItemCanMove == false)
        {
            return;
        }

        BagSelect.setEnabled(true);
        BagSelect.setPosition(caller.positionAndSize.position);

        // The bag, storage and shop selection markers are all placed on the destination slot so
        // the highlight follows the moved item.
        SoukoSelect.setEnabled(true);
        SoukoSelect.setPosition(caller.positionAndSize.position);
        ShopSelect.setEnabled(true);
        ShopSelect.setPosition(caller.positionAndSize.position);

        // どのアイテムが選択されたか
        Item_Data.Item ItemBkup = Item_Data.instance.Get_Item(gui_menu.bag_item[intIndex].item_id);

        // 現在のスロットにあるアイテムを入れ替える
        gui_menu.bag_item[intIndex].item_id = gui_menu.bag_item[gui_menu.indexInventory].item_id;
        // The destination's previous fields are overwritten with the source's; the clicked slot is
        // expected to be blank.
        gui_menu.bag_item[intIndex].equipmentType = gui_menu.bag_item[gui_menu.indexInventory].equipmentType;

        gui_menu.bag_item[intIndex].isItem = gui_menu.bag_item[gui_menu.indexInventory].isItem;
        gui_menu.bag_item[intIndex].addItemEffect = gui_menu.bag_item[gui_menu.indexInventory].addItemEffect;
        gui_menu.bag_item[intIndex].item_amount = gui_menu.bag_item[gui_menu.indexInventory].item_amount;

        // The source is reset only after its fields are copied, since both sides are read through
        // indexInventory. The empty defaults are id 0, isItem false, no added effect, amount 1,
        // link -1 and equipment type Null.
        gui_menu.bag_item[gui_menu.indexInventory].item_id = 0;
        gui_menu.bag_item[gui_menu.indexInventory].isItem = false;
        gui_menu.bag_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
        gui_menu.bag_item[gui_menu.indexInventory].item_amount = 1;

        //ホットキースロットのアイテムのリンク先も変更する
        gui_menu.bag_item[gui_menu.indexInventory].linkIndex = -1;
        gui_menu.bag_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;

        // Only hot-key entries that are items and point at the old index are moved to the new
        // slot. This must run before indexInventory is updated below, because the comparison uses
        // the old index.
        for (int i = 0; i < gui_menu.hotKeySlot[0].hotKeyslot.Count; i++)
        {
            if (gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex == gui_menu.indexInventory
                && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem)
            {
                gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex = intIndex;
            }
        }

        // どのアイテムが選択されているか、情報を入れ替える
        gui_menu.indexInventory = intIndex;
    }

    // 能力値の+-に応じて色を変化させる
    void addPlusDisp(iGUILabel lab, int intNum)
    {
        // Positive values show as "+N" in red, zero clears the text and leaves the colour as it
        // was, and negative values show in cyan with the minus sign from the number itself, for
        // example -3 becomes "-3".
        if (intNum > 0)
        {
            lab.label.text = "+" + intNum;
            lab.color = Color.red;
        }
        else if (intNum == 0)
        {
            lab.label.text = string.Empty;
        }
        else {
            lab.color = Color.cyan;
            lab.label.text = string.Empty + intNum;
        }
    }

    /// <summary>
    /// Float version of the same rule for stats such as move speed and critical percent: 0.5 shows
    /// "+0.5" in red and -0.25 shows "-0.25" in cyan. Only an exact 0 clears the label.
    /// </summary>
    void addPlusDisp(iGUILabel lab, float num)
    {
        if (num > 0)
        {
            lab.label.text = "+" + num;
            lab.color = Color.red;
        }
        else if (num == 0)
        {
            lab.label.text = string.Empty;
        }
        else {
            lab.color = Color.cyan;
            lab.label.text = string.Empty + num;
        }
    }

    /// <summary>
    /// Forwards storage slot 1 as zero-based index 0 to SoukoItems_Click, following the same
    /// numbering as the bag handlers.
    /// </summary>
    public void SoukoItem1_Click(iGUIImage caller)
    {
        SoukoItems_Click(caller, 0);
    }
}
