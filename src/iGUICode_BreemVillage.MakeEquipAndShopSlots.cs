/*
 * Handles clicks in the village's crafting, equipment and shop panels. Most numbered click
 * handlers just pass a fixed slot index to a shared handler. The ShopBlank handlers also call
 * Shop_Enable afterwards. The shared handlers fill the description and stat labels, copy the
 * clicked slot into SelectionItem and record gui_menu.indexInventory. ItemMake_Click,
 * ShopSelectionBuy_Click and ShopItemSelectionSell_Click then act on that state by editing the
 * 48-slot gui_menu.bag_item array and gui_menu.money. Crafting reads intSozaiA and intSozaiB,
 * which must be set before ItemMake_Click runs, and it resets both on every path.
 */
using iGUI;
using UnityEngine;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
    /// <summary>
    /// The index passed here is 1-based. SozaiCs_Click subtracts one, so 4, 5 and 6 read list
    /// elements 3, 4 and 5.
    /// </summary>
    public void SozaiC4_Click(iGUIImage caller)
    {
        SozaiCs_Click(caller, 4);
    }

    public void SozaiC5_Click(iGUIImage caller)
    {
        SozaiCs_Click(caller, 5);
    }

    public void SozaiC6_Click(iGUIImage caller)
    {
        SozaiCs_Click(caller, 6);
    }
   
    /// <summary>
    /// Shows a material candidate's name, description and stat changes. The stat labels are cleared
    /// first so that values from a previous click don't remain when the item has no stats to
    /// compare.
    /// </summary>
    public void SozaiCs_Click(iGUIImage caller, int intIndex)
    {
        SoukoMakeSummaryAttackSa.label.text = string.Empty;
        SoukoMakeSummaryDefendSa.label.text = string.Empty;
        SoukoMakeSummarySpeedSa.label.text = string.Empty;
        SoukoMakeSummaryHitSa.label.text = string.Empty;
        SoukoMakeMoveSpeedSa.label.text = string.Empty;
        SoukoMakeCriticalSa.label.text = string.Empty;
        SoukoAlert.setEnabled(false);
        // Only a fully opaque slot image enables the alert and the make button. Other opacities
        // leave SoukoAlert disabled, as set just above.
        if (caller.opacity == 1.0f)
        {
            SoukoAlert.setEnabled(true);
            ItemMake.setEnabled(true);
        }
        intSozaiA = listSozaiA[intIndex - 1].item_ID;
        // A lang of 1 selects the item_Name and description fields. Any other value selects the
        // Eng fields.
        if (heroController.lang == 1)
        {
            SoukoMakeComment.label.text =
                listSozaiC[intIndex - 1].item_Name + "\n" + listSozaiC[intIndex - 1].description;
        }
        else
        {
            SoukoMakeComment.label.text = listSozaiC[intIndex - 1].item_NameEng + "\n" +
                                          listSozaiC[intIndex - 1].descriptionEng;
        }
        // Stats are compared only for potions or items with an equipment type. For anything else
        // the six labels stay empty.
        if (listSozaiC[intIndex - 1].potion || listSozaiC[intIndex - 1].equipment_Type != Item_Data.Equipment_Type.Null)
        {
            bool flgFind = false;
            // Scans all six equipment slots. Each slot whose equipped item has the same
            // equipment_Type passes the candidate-minus-equipped differences to addPlusDisp. For
            // example, a candidate atk of 12 against an equipped atk of 8 passes 4.
            for (int i = 0; i < 6; i++)
            {
                Item_Data.Item itemEqu = Item_Data.instance.Get_Item(gui_menu.slotEquipment_item[i].item_id);
                if (itemEqu != null && listSozaiC[intIndex - 1].equipment_Type == itemEqu.equipment_Type)
                {
                    addPlusDisp(SoukoMakeSummaryAttackSa,listSozaiC[intIndex - 1].atk - itemEqu.atk);
                    addPlusDisp(SoukoMakeSummaryDefendSa,listSozaiC[intIndex - 1].def - itemEqu.def);
                    addPlusDisp(SoukoMakeSummarySpeedSa,listSozaiC[intIndex - 1].spd - itemEqu.spd);
                    addPlusDisp(SoukoMakeSummaryHitSa,listSozaiC[intIndex - 1].hit - itemEqu.hit);
                    addPlusDisp(SoukoMakeMoveSpeedSa,listSozaiC[intIndex - 1].moveSpd - itemEqu.moveSpd);
                    addPlusDisp(SoukoMakeCriticalSa,listSozaiC[intIndex - 1].criPercent - itemEqu.criPercent);
                    flgFind = true;
                }
            }
            // When no equipped item shares the type, the candidate's own values are shown, as if
            // compared against nothing.
            if (!flgFind)
            {
                addPlusDisp(SoukoMakeSummaryAttackSa,listSozaiC[intIndex - 1].atk);
                addPlusDisp(SoukoMakeSummaryDefendSa,listSozaiC[intIndex - 1].def);
                addPlusDisp(SoukoMakeSummarySpeedSa,listSozaiC[intIndex - 1].spd);
                addPlusDisp(SoukoMakeSummaryHitSa,listSozaiC[intIndex - 1].hit);
                addPlusDisp(SoukoMakeMoveSpeedSa,listSozaiC[intIndex - 1].moveSpd);
                addPlusDisp(SoukoMakeCriticalSa,listSozaiC[intIndex - 1].criPercent);
            }
        }
    }

    /// <summary>
    /// Combines the two selected materials into a result item. It consumes one of each material and
    /// stores the result in the bag. If the bag is full, it drops the result in the world instead.
    /// </summary>
    public void ItemMake_Click(iGUIButton caller)
    {
        Item_Data.Item itemCombine = Item_Data.instance.CheckCombine(intSozaiA, intSozaiB);
        // An invalid combination clears both selections and shows a message. It returns before any
        // bag slot is touched.
        if (itemCombine == null)
        {
            intSozaiA = 0;
            intSozaiB = 0;
            SoukoAlert.setEnabled(false);
            if (heroController.lang == 1)
            {
                SoukoComment.label.text = "その組み合わせでは、作成できません。";
            }
            else
            {
                SoukoComment.label.text = "In the combination , you can not create.";
            }
            return;
        }        
        //素材１を減らす
        int intItemSlot = GetItemSlot(intSozaiA);
        // A stack of one or less is emptied completely. All six slot fields are reset to the same
        // empty values used elsewhere in this class (id 0, linkIndex -1).
        if (gui_menu.bag_item[intItemSlot].item_amount <= 1)
        {
            gui_menu.bag_item[intItemSlot].item_id = 0;
            gui_menu.bag_item[intItemSlot].isItem = false;
            gui_menu.bag_item[intItemSlot].addItemEffect = GUI_Menu.AddItemEffect.None;
            gui_menu.bag_item[intItemSlot].item_amount = 0;
            gui_menu.bag_item[intItemSlot].linkIndex = -1;
            gui_menu.bag_item[intItemSlot].equipmentType = Item_Data.Equipment_Type.Null;
        }
        else
        {
            gui_menu.bag_item[intItemSlot].item_amount--;
        }
        //素材２を減らす
        int intItemSlot2 = GetItemSlot(intSozaiB);
        if (gui_menu.bag_item[intItemSlot2].item_amount <= 1)
        {
            gui_menu.bag_item[intItemSlot2].item_id = 0;
            gui_menu.bag_item[intItemSlot2].isItem = false;
            gui_menu.bag_item[intItemSlot2].addItemEffect = GUI_Menu.AddItemEffect.None;
            gui_menu.bag_item[intItemSlot2].item_amount = 0;
            gui_menu.bag_item[intItemSlot2].linkIndex = -1;
            gui_menu.bag_item[intItemSlot2].equipmentType = Item_Data.Equipment_Type.Null;
            // The selection marker is hidden only when the second material's slot is emptied.
            SoukoSelect.setEnabled(false);
        }
        else
        {
            gui_menu.bag_item[intItemSlot2].item_amount--;
        }
        
        bool flg = false;
        //所持アイテムが同じ場合
        if (itemCombine.equipment_Type == Item_Data.Equipment_Type.Null)
        {
            for (int i = 0; i < 48; i++)
            {
                if (gui_menu.bag_item[i].item_id == itemCombine.item_ID)
                {
                    gui_menu.bag_item[i].item_id = itemCombine.item_ID;
                    gui_menu.bag_item[i].equipmentType = itemCombine.equipment_Type;
                    gui_menu.bag_item[i].isItem = true;
                    gui_menu.bag_item[i].addItemEffect = itemCombine.addItemEffect;
                    // Any result with an ID from 2000 to 2999 is stored with isItem false. The
                    // same rule is repeated for the fresh-slot path.
                    if (itemCombine.item_ID >= 2000 && itemCombine.item_ID <= 2999)
                    {
                        gui_menu.bag_item[i].isItem = false;
                    }
                    // A matching slot whose amount is 0 is first raised to 1 and then incremented,
                    // so it ends at 2. A slot holding 5 ends at 6.
                    if (gui_menu.bag_item[i].item_amount == 0)
                    {
                        gui_menu.bag_item[i].item_amount = 1;
                    }
                    gui_menu.bag_item[i].item_amount++;
                    flg = true;
                    break;
                }
            }
        }
        //同じアイテムが見つからなかった場合
        if (!flg)
        {
            // Takes the first slot whose item_id is 0 or negative, which is how emptied slots are
            // marked above.
            for (int i = 0; i < 48; i++)
            {
                if (gui_menu.bag_item[i].item_id <= 0)
                {
                    gui_menu.bag_item[i].item_id = itemCombine.item_ID;
                    gui_menu.bag_item[i].equipmentType = itemCombine.equipment_Type;
                    gui_menu.bag_item[i].isItem = true;
                    if (itemCombine.equipment_Type != Item_Data.Equipment_Type.Null)
                    {
                        // New equipment gets its added effect from gui_menu.GetItemEffect with the
                        // argument 35. New non-equipment results get no effect.
                        gui_menu.bag_item[i].addItemEffect = gui_menu.GetItemEffect(itemCombine, 35);
                    }
                    else
                    {
                        gui_menu.bag_item[i].addItemEffect = GUI_Menu.AddItemEffect.None;
                    }
                    gui_menu.bag_item[i].linkIndex = -1;
                    if (itemCombine.item_ID >= 2000 && itemCombine.item_ID <= 2999)
                    {
                        gui_menu.bag_item[i].isItem = false;
                    }
                    gui_menu.bag_item[i].item_amount = 1;
                    flg = true;
                    break;
                }
            }
        }

        //空きアイテムが見つからずかった場合
        if (!flg)
        {
            // With every slot full, the result is spawned as a world object. Time is set running
            // while the object is created and pushed, then set back to 0 afterwards. timeScale
            // therefore ends at 0 whatever it was before.
            Time.timeScale = 1;

            var itemObj = Instantiate(item_Obj_Pref, rootObject.transform.position + Vector3.up, Quaternion.identity) as GameObject; 
            // The integer Random.Range excludes its upper bound, so each horizontal term is -1 or
            // 0. The impulse is thus -1.5 or 0 on x and z, and always 3 upward.
            itemObj.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-1, 1) * 1.5f * 1, 3, Random.Range(-1, 1) * 1.5f * 1), ForceMode.Impulse);
            Item_Obj item_obj = itemObj.GetComponent<Item_Obj>();
            item_obj.item_id = itemCombine.item_ID;
            item_obj.SetItem();
            Light item_Light = itemObj.GetComponent<Light>();
            item_Light.color = item_Obj_Pref.GetComponent<Item_Obj>().getColor(item_obj.item_id);
            // The light color comes from the prefab's Item_Obj.getColor for this ID. A white color
            // gets a dim 0.4 intensity, and any other color gets 2.5.
            if (item_Light.color == Color.white)
            {
                item_Light.intensity = 0.4f;
            }
            else
            {
                item_Light.intensity = 2.5f;
            }

            item_Light.enabled = true;

            Time.timeScale = 0;
        }
        // Both selections are cleared on success as well, so the next craft must pick its
        // materials again.
        intSozaiA = 0;
        intSozaiB = 0;
        SoukoMake.setEnabled(false);
        Souko_Enable(null);
    }

    //アイテムのスロットを探す
    private int GetItemSlot(int intItemId)
    {
        // Linear scan of the 48 bag slots. A first match wins and -1 means not found. An ID of 0
        // matches the first empty slot, because emptied slots carry item_id 0.
        for (int i = 0; i < 48; i++)
        {
            if (gui_menu.bag_item[i].item_id == intItemId)
            {
                return i;
            }
        }
        return -1;
    }

    public void EquipItem1_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 0);
    }
    public void EquipItem2_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 1);
    }
    public void EquipItem3_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 2);
    }
    public void EquipItem4_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 3);
    }
    public void EquipItem5_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 4);
    }
    public void EquipItem6_Click(iGUIImage caller)
    {
        EquipItems_Click(caller, 5);
    }
   
    /// <summary>
    /// Selects one of the six equipment slots (index 0 to 5). It clears the equipment comparison
    /// labels, since they describe a bag candidate rather than an equipped item.
    /// </summary>
    public void EquipItems_Click(iGUIImage caller, int intIndex)
    {
        SummaryAttackSa.label.text = string.Empty;
        SummaryDefendSa.label.text = string.Empty;
        SummarySpeedSa.label.text = string.Empty;
        SummaryHitSa.label.text = string.Empty;
        MoveSpeedSa.label.text = string.Empty;
        CriticalSa.label.text = string.Empty;
        // ItemCanMove is false for equipment and shop-list selections and true only for bag
        // selections in ShopItems_Click.
        ItemCanMove = false;
        BagSelect.setEnabled(true);
        BagSelect.setPosition(caller.positionAndSize.position);
        // The index is stored in gui_menu.indexInventory, which also holds bag and shop indexes.
        // The meaning depends on the last handler that set it.
        gui_menu.indexInventory = intIndex;
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.slotEquipment_item[intIndex].item_id);
        if (heroController.lang == 1)
        {
            // The text is the name plus the effect suffix from GetEffectPlus, the sell price
            // (item.price) and the description on a second line.
            Comment.label.text = item.item_Name + GetEffectPlus( gui_menu.slotEquipment_item[intIndex].addItemEffect) + "  売価:" + item.price.ToString() + "\n" + item.description;
        }
        else
        {
            Comment.label.text = item.item_NameEng + GetEffectPlus(gui_menu.slotEquipment_item[intIndex].addItemEffect) + "  Sell:" + item.price.ToString() + "\n" + item.descriptionEng;
        }
        AddEffect.label.text = GetEffectName(gui_menu.slotEquipment_item[intIndex].addItemEffect);
        // Copies the slot's ID, equipment type and added effect into SelectionItem. Later actions
        // read SelectionItem instead of going back to the slot.
        SelectionItem.item_id = gui_menu.slotEquipment_item[intIndex].item_id;
        SelectionItem.equipmentType = gui_menu.slotEquipment_item[intIndex].equipmentType;
        SelectionItem.addItemEffect = gui_menu.slotEquipment_item[intIndex].addItemEffect;
        // The bag alert and the equipment alert are toggled as a pair, so only the equipment one
        // is shown.
        BagAlert.setEnabled(false);
        EquipmentAlert.setEnabled(true);
    }

    
    /// <summary>
    /// ShopItemN passes bag index N-1, covering all 48 bag slots from 0 to 47.
    /// </summary>
    public void ShopItem1_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 0);
    }
    public void ShopItem2_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 1);
    }
    public void ShopItem3_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 2);
    }
    public void ShopItem4_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 3);
    }
    public void ShopItem5_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 4);
    }
    public void ShopItem6_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 5);
    }
    public void ShopItem7_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 6);
    }
    public void ShopItem8_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 7);
    }
    public void ShopItem9_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 8);
    }
    public void ShopItem10_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 9);
    }
    public void ShopItem11_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 10);
    }
    public void ShopItem12_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 11);
    }
    public void ShopItem13_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 12);
    }
    public void ShopItem14_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 13);
    }
    public void ShopItem15_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 14);
    }
    public void ShopItem16_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 15);
    }
    public void ShopItem17_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 16);
    }
    public void ShopItem18_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 17);
    }
    public void ShopItem19_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 18);
    }
    public void ShopItem20_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 19);
    }
    public void ShopItem21_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 20);
    }
    public void ShopItem22_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 21);
    }
    public void ShopItem23_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 22);
    }
    public void ShopItem24_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 23);
    }
    public void ShopItem25_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 24);
    }
    public void ShopItem26_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 25);
    }
    public void ShopItem27_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 26);
    }
    public void ShopItem28_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 27);
    }
    public void ShopItem29_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 28);
    }
    public void ShopItem30_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 29);
    }
    public void ShopItem31_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 30);
    }
    public void ShopItem32_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 31);
    }
    public void ShopItem33_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 32);
    }
    public void ShopItem34_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 33);
    }
    public void ShopItem35_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 34);
    }
    public void ShopItem36_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 35);
    }
    public void ShopItem37_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 36);
    }
    public void ShopItem38_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 37);
    }
    public void ShopItem39_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 38);
    }
    public void ShopItem40_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 39);
    }
    public void ShopItem41_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 40);
    }
    public void ShopItem42_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 41);
    }
    public void ShopItem43_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 42);
    }
    public void ShopItem44_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 43);
    }
    public void ShopItem45_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 44);
    }
    public void ShopItem46_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 45);
    }
    public void ShopItem47_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 46);
    }
    public void ShopItem48_Click(iGUIImage caller)
    {
        ShopItems_Click(caller, 47);
    }
  
    /// <summary>
    /// Selects a bag slot inside the shop panel. gui_menu.indexInventory is the slot that
    /// ShopItemSelectionSell_Click later sells from.
    /// </summary>
    public void ShopItems_Click(iGUIImage caller, int intIndex)
    {
        ItemCanMove = true;
        ShopSelect.setEnabled(true);
        ShopSelect.setPosition(caller.positionAndSize.position);
        gui_menu.indexInventory = intIndex;
        // The shown price is item.price, the same amount the sell handler adds to money per unit.
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.bag_item[intIndex].item_id);
        if (heroController.lang == 1)
        {
            ShopComment.label.text = item.item_Name + GetEffectPlus(gui_menu.bag_item[intIndex].addItemEffect) + "  売価:" + item.price.ToString() + "\n" + item.description;
        }
        else
        {
            ShopComment.label.text = item.item_NameEng + GetEffectPlus(gui_menu.bag_item[intIndex].addItemEffect) + "  Sell:" + item.price.ToString() + "\n" + item.descriptionEng;
        }
        AddEffect2.label.text = GetEffectName(gui_menu.bag_item[intIndex].addItemEffect);       
        SelectionItem.item_id = gui_menu.bag_item[intIndex].item_id;
        SelectionItem.equipmentType = gui_menu.bag_item[intIndex].equipmentType;
        SelectionItem.addItemEffect = gui_menu.bag_item[intIndex].addItemEffect;
        // Showing ShopItemAlert and hiding ShopAlert switches the panel to the sell side.
        // Shops_Click does the reverse for the buy side.
        ShopItemAlert.setEnabled(true);
        ShopAlert.setEnabled(false);
    }

    // ----お店------

    public void ShopBlank1_Click(iGUIImage caller)
    {
        // BagBlanks_Click runs with the slot index first, and Shop_Enable(null) runs after it.
        // Each of the 48 ShopBlank handlers keeps this order.
        BagBlanks_Click(caller, 0);
        Shop_Enable(null);
    }
    public void ShopBlank2_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 1);
        Shop_Enable(null);
    }
    public void ShopBlank3_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 2);
        Shop_Enable(null);
    }
    public void ShopBlank4_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 3);
        Shop_Enable(null);
    }
    public void ShopBlank5_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 4);
        Shop_Enable(null);
    }
    public void ShopBlank6_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 5);
        Shop_Enable(null);
    }
    public void ShopBlank7_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 6);
        Shop_Enable(null);
    }
    public void ShopBlank8_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 7);
        Shop_Enable(null);
    }
    public void ShopBlank9_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 8);
        Shop_Enable(null);
    }
    public void ShopBlank10_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 9);
        Shop_Enable(null);
    }
    public void ShopBlank11_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 10);
        Shop_Enable(null);
    }
    public void ShopBlank12_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 11);
        Shop_Enable(null);
    }
    public void ShopBlank13_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 12);
        Shop_Enable(null);
    }
    public void ShopBlank14_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 13);
        Shop_Enable(null);
    }
    public void ShopBlank15_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 14);
        Shop_Enable(null);
    }
    public void ShopBlank16_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 15);
        Shop_Enable(null);
    }
    public void ShopBlank17_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 16);
        Shop_Enable(null);
    }
    public void ShopBlank18_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 17);
        Shop_Enable(null);
    }
    public void ShopBlank19_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 18);
        Shop_Enable(null);
    }
    public void ShopBlank20_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 19);
        Shop_Enable(null);
    }
    public void ShopBlank21_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 20);
        Shop_Enable(null);
    }
    public void ShopBlank22_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 21);
        Shop_Enable(null);
    }
    public void ShopBlank23_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 22);
        Shop_Enable(null);
    }
    public void ShopBlank24_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 23);
        Shop_Enable(null);
    }
    public void ShopBlank25_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 24);
        Shop_Enable(null);
    }
    public void ShopBlank26_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 25);
        Shop_Enable(null);
    }
    public void ShopBlank27_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 26);
        Shop_Enable(null);
    }
    public void ShopBlank28_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 27);
        Shop_Enable(null);
    }
    public void ShopBlank29_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 28);
        Shop_Enable(null);
    }
    public void ShopBlank30_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 29);
        Shop_Enable(null);
    }
    public void ShopBlank31_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 30);
        Shop_Enable(null);
    }
    public void ShopBlank32_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 31);
        Shop_Enable(null);
    }
    public void ShopBlank33_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 32);
        Shop_Enable(null);
    }
    public void ShopBlank34_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 33);
        Shop_Enable(null);
    }
    public void ShopBlank35_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 34);
        Shop_Enable(null);
    }
    public void ShopBlank36_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 35);
        Shop_Enable(null);
    }
    public void ShopBlank37_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 36);
        Shop_Enable(null);
    }
    public void ShopBlank38_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 37);
        Shop_Enable(null);
    }
    public void ShopBlank39_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 38);
        Shop_Enable(null);
    }
    public void ShopBlank40_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 39);
        Shop_Enable(null);
    }
    public void ShopBlank41_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 40);
        Shop_Enable(null);
    }
    public void ShopBlank42_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 41);
        Shop_Enable(null);
    }
    public void ShopBlank43_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 42);
        Shop_Enable(null);
    }
    public void ShopBlank44_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 43);
        Shop_Enable(null);
    }
    public void ShopBlank45_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 44);
        Shop_Enable(null);
    }
    public void ShopBlank46_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 45);
        Shop_Enable(null);
    }
    public void ShopBlank47_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 46);
        Shop_Enable(null);
    }
    public void ShopBlank48_Click(iGUIImage caller)
    {
        BagBlanks_Click(caller, 47);
        Shop_Enable(null);
    }

    
    /// <summary>
    /// ShopN passes shop-list index N-1, covering 16 entries from 0 to 15.
    /// </summary>
    public void Shop1_Click(iGUIImage caller)
    {
        Shops_Click(caller, 0);
    }
    public void Shop2_Click(iGUIImage caller)
    {
        Shops_Click(caller, 1);
    }
    public void Shop3_Click(iGUIImage caller)
    {
        Shops_Click(caller, 2);
    }
    public void Shop4_Click(iGUIImage caller)
    {
        Shops_Click(caller, 3);
    }
    public void Shop5_Click(iGUIImage caller)
    {
        Shops_Click(caller, 4);
    }
    public void Shop6_Click(iGUIImage caller)
    {
        Shops_Click(caller, 5);
    }
    public void Shop7_Click(iGUIImage caller)
    {
        Shops_Click(caller, 6);
    }
    public void Shop8_Click(iGUIImage caller)
    {
        Shops_Click(caller, 7);
    }
    public void Shop9_Click(iGUIImage caller)
    {
        Shops_Click(caller, 8);
    }
    public void Shop10_Click(iGUIImage caller)
    {
        Shops_Click(caller, 9);
    }
    public void Shop11_Click(iGUIImage caller)
    {
        Shops_Click(caller, 10);
    }
    public void Shop12_Click(iGUIImage caller)
    {
        Shops_Click(caller, 11);
    }
    public void Shop13_Click(iGUIImage caller)
    {
        Shops_Click(caller, 12);
    }
    public void Shop14_Click(iGUIImage caller)
    {
        Shops_Click(caller, 13);
    }
    public void Shop15_Click(iGUIImage caller)
    {
        Shops_Click(caller, 14);
    }
    public void Shop16_Click(iGUIImage caller)
    {
        Shops_Click(caller, 15);
    }
    
    /// <summary>
    /// Selects an item offered by the shop. The item ID comes from the first shop list,
    /// itemShop[0], at the clicked index, not from a bag slot.
    /// </summary>
    public void Shops_Click(iGUIImage caller, int intIndex)
    {
        ShopComment.label.text = string.Empty;
        ItemCanMove = false;
        ShopSelect.setEnabled(true);
        ShopSelect.setPosition(caller.positionAndSize.position);
        gui_menu.indexInventory = intIndex;
        Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.itemShop[0].itemID[intIndex]);
        if (heroController.lang == 1)
        {
            // The buy side shows buyPrice, while bag and equipment selections show price as the
            // sell value.
            ShopComment.label.text = item.item_Name + "  買価:" + item.buyPrice.ToString() + "\n" + item.description;
        }
        else
        {
            ShopComment.label.text = item.item_NameEng + "  Buy:" + item.buyPrice.ToString() + "\n" + item.descriptionEng;
        }
        // The effect label is cleared and SelectionItem takes the item definition's own
        // addItemEffect, because a shop entry has no slot-specific effect.
        AddEffect2.label.text = string.Empty;
        SelectionItem.item_id = gui_menu.itemShop[0].itemID[intIndex];
        SelectionItem.equipmentType = item.equipment_Type;
        SelectionItem.addItemEffect = item.addItemEffect;
        ShopItemAlert.setEnabled(false);
        ShopAlert.setEnabled(true);
    }

    //お店からアイテムを買う
    public void ShopSelectionBuy_Click(iGUIButton caller)
    {
        Item_Data.Item item = Item_Data.instance.Get_Item(SelectionItem.item_id);
        //所持金がある場合
        if (gui_menu.money >= item.buyPrice)
        {
            // Exactly one unit is bought per click.
            SelectionItem.item_amount = 1;
            // Money is deducted only when Pickup_Item reports success. A failed pickup costs
            // nothing but still updates the panels below.
            if (gui_menu.Pickup_Item(SelectionItem))
            {
                gui_menu.money -= item.buyPrice;
            }
            // Buying an item that Item_Obj.isQuestItem accepts closes the shop panel and its alert
            // and opens the Quest panel. Any other item calls Shop_Enable(null).
            if (Item_Obj.isQuestItem(SelectionItem.item_id))
            {
                Shop.setEnabled(false);
                ShopAlert.setEnabled(false);
                Quest.setEnabled(true);
            }
            else
            {
                Shop_Enable(null);
            }
        }
    }
  
    /// <summary>
    /// Sells one unit from the bag slot recorded in gui_menu.indexInventory by ShopItems_Click. It
    /// adds that item's price to money for each unit sold.
    /// </summary>
    public void ShopItemSelectionSell_Click(iGUIButton caller)
    {
        // The amount is decremented before the price lookup, but the slot still holds its ID at
        // that point, so the lookup finds the sold item.
        gui_menu.bag_item[gui_menu.indexInventory].item_amount--;
        gui_menu.money += Item_Data.instance.Get_Item(gui_menu.bag_item[gui_menu.indexInventory].item_id).price;
        // When the last unit is sold, the slot is reset to the empty values used throughout this
        // class.
        if (gui_menu.bag_item[gui_menu.indexInventory].item_amount <= 0)
        {
            gui_menu.bag_item[gui_menu.indexInventory].item_id = 0;
            gui_menu.bag_item[gui_menu.indexInventory].isItem = false;
            gui_menu.bag_item[gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
            gui_menu.bag_item[gui_menu.indexInventory].item_amount = 0;
            gui_menu.bag_item[gui_menu.indexInventory].linkIndex = -1;
            gui_menu.bag_item[gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;

            //設定したホットキーを削除（アイテム）
            for (int i = 0; i < gui_menu.hotKeySlot[0].hotKeyslot.Count; i++)
            {
                // Hotkeys in the first hotkey set that point at this bag index as an item are
                // unlinked. Hotkeys that are not items, or that link to other slots, are left
                // alone.
                if (gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex == gui_menu.indexInventory && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem)
                {
                    gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex = -1;
                    gui_menu.hotKeySlot[0].hotKeyslot[i].item_id = 0;
                }
            }
        }
        // After the slot empties, its amount is 0, so the effect label, comment, sell alert and
        // selection marker are all hidden. A slot with units left keeps its selection for further
        // sales.
        if (gui_menu.bag_item[gui_menu.indexInventory].item_amount <= 0)
        {
            AddEffect2.label.text = string.Empty;
            ShopComment.label.text = string.Empty;
            ShopItemAlert.setEnabled(false);
            ShopSelect.setEnabled(false);
        }
        Shop_Enable(null);
    }   
}
