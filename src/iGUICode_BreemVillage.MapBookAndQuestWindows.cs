/*
 * Drives several iGUI windows that read and write PlayerPrefs and the shared gui_menu state: a
 * world map, a book of collected entries, a paged quest item list, a comment window and a prison
 * prompt. The map marks areas by comparing each area label's tooltip with a scene name taken from
 * PlayerPrefs or from the selected quest item, and hands each match to MapSetLabel together with a
 * marker image. The book and quest lists reuse the SItem and BItem fields as scratch slots while
 * they walk their 24 fixed slots. QuestL_Click and QuestR_Click change intQuestPage first and then
 * redraw through Quest_Enable, which also decides whether each arrow may be used. The prison
 * buttons either save a bind scene and change scene, or lower a gui_menu.fuction counter and set
 * Time.timeScale back to 1.
 */
using UnityEngine;
using iGUI;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
    /// <summary>
    /// Places up to three markers on the full map: MapMe for the saved load scene, MapWar for the
    /// saved war scene and MapQuest for the location of the selected quest item. Each marker is
    /// matched by exact, case sensitive string equality against every listed area's label tooltip.
    /// </summary>
    public void MapAllArea_Enable(iGUIPanel caller)
    {
        // Clears the area comment text each time the map is opened, so text from an earlier view
        // is not left showing.
        MapAllComment.label.text = string.Empty;
        // MapMe starts disabled. Only an area whose tooltip matches can pass it to MapSetLabel, so
        // if no area matches, nothing else here touches it.
        MapMe.setEnabled(false);

        // "_map_20" is used when no LoadScene key is stored. The checks below never stop early, so
        // if two areas shared this tooltip, MapSetLabel would run for both in list order. For
        // example, it would run for MapAllNo5 first and then for MapAllNo57.
        string loadString = PlayerPrefs.GetString("LoadScene", "_map_20");
        if (MapAllNo1.label.tooltip == loadString) MapSetLabel(MapAllNo1, MapMe);
        if (MapAllNo2.label.tooltip == loadString) MapSetLabel(MapAllNo2, MapMe);
        if (MapAllNo3.label.tooltip == loadString) MapSetLabel(MapAllNo3, MapMe);
        if (MapAllNo4.label.tooltip == loadString) MapSetLabel(MapAllNo4, MapMe);
        if (MapAllNo5.label.tooltip == loadString) MapSetLabel(MapAllNo5, MapMe);
        if (MapAllNo6.label.tooltip == loadString) MapSetLabel(MapAllNo6, MapMe);
        if (MapAllNo7.label.tooltip == loadString) MapSetLabel(MapAllNo7, MapMe);
        if (MapAllNo8.label.tooltip == loadString) MapSetLabel(MapAllNo8, MapMe);
        if (MapAllNo9.label.tooltip == loadString) MapSetLabel(MapAllNo9, MapMe);
        if (MapAllNo10.label.tooltip == loadString) MapSetLabel(MapAllNo10, MapMe);
        if (MapAllNo11.label.tooltip == loadString) MapSetLabel(MapAllNo11, MapMe);
        if (MapAllNo12.label.tooltip == loadString) MapSetLabel(MapAllNo12, MapMe);
        if (MapAllNo13.label.tooltip == loadString) MapSetLabel(MapAllNo13, MapMe);
        if (MapAllNo14.label.tooltip == loadString) MapSetLabel(MapAllNo14, MapMe);
        if (MapAllNo15.label.tooltip == loadString) MapSetLabel(MapAllNo15, MapMe);
        if (MapAllNo16.label.tooltip == loadString) MapSetLabel(MapAllNo16, MapMe);
        if (MapAllNo17.label.tooltip == loadString) MapSetLabel(MapAllNo17, MapMe);
        if (MapAllNo18.label.tooltip == loadString) MapSetLabel(MapAllNo18, MapMe);
        if (MapAllNo19.label.tooltip == loadString) MapSetLabel(MapAllNo19, MapMe);
        if (MapAllNo20.label.tooltip == loadString) MapSetLabel(MapAllNo20, MapMe);
        if (MapAllNo21.label.tooltip == loadString) MapSetLabel(MapAllNo21, MapMe);
        if (MapAllNo22.label.tooltip == loadString) MapSetLabel(MapAllNo22, MapMe);
        if (MapAllNo23.label.tooltip == loadString) MapSetLabel(MapAllNo23, MapMe);
        if (MapAllNo24.label.tooltip == loadString) MapSetLabel(MapAllNo24, MapMe);
        if (MapAllNo25.label.tooltip == loadString) MapSetLabel(MapAllNo25, MapMe);
        if (MapAllNo26.label.tooltip == loadString) MapSetLabel(MapAllNo26, MapMe);
        if (MapAllNo27.label.tooltip == loadString) MapSetLabel(MapAllNo27, MapMe);
        if (MapAllNo28.label.tooltip == loadString) MapSetLabel(MapAllNo28, MapMe);
        if (MapAllNo29.label.tooltip == loadString) MapSetLabel(MapAllNo29, MapMe);
        if (MapAllNo30.label.tooltip == loadString) MapSetLabel(MapAllNo30, MapMe);
        if (MapAllNo31.label.tooltip == loadString) MapSetLabel(MapAllNo31, MapMe);
        if (MapAllNo32.label.tooltip == loadString) MapSetLabel(MapAllNo32, MapMe);
        if (MapAllNo33.label.tooltip == loadString) MapSetLabel(MapAllNo33, MapMe);
        if (MapAllNo34.label.tooltip == loadString) MapSetLabel(MapAllNo34, MapMe);
        if (MapAllNo35.label.tooltip == loadString) MapSetLabel(MapAllNo35, MapMe);
        if (MapAllNo36.label.tooltip == loadString) MapSetLabel(MapAllNo36, MapMe);
        if (MapAllNo37.label.tooltip == loadString) MapSetLabel(MapAllNo37, MapMe);
        if (MapAllNo38.label.tooltip == loadString) MapSetLabel(MapAllNo38, MapMe);
        if (MapAllNo39.label.tooltip == loadString) MapSetLabel(MapAllNo39, MapMe);
        if (MapAllNo40.label.tooltip == loadString) MapSetLabel(MapAllNo40, MapMe);
        if (MapAllNo41.label.tooltip == loadString) MapSetLabel(MapAllNo41, MapMe);
        if (MapAllNo42.label.tooltip == loadString) MapSetLabel(MapAllNo42, MapMe);
        if (MapAllNo43.label.tooltip == loadString) MapSetLabel(MapAllNo43, MapMe);
        if (MapAllNo44.label.tooltip == loadString) MapSetLabel(MapAllNo44, MapMe);
        if (MapAllNo45.label.tooltip == loadString) MapSetLabel(MapAllNo45, MapMe);
        if (MapAllNo46.label.tooltip == loadString) MapSetLabel(MapAllNo46, MapMe);
        if (MapAllNo47.label.tooltip == loadString) MapSetLabel(MapAllNo47, MapMe);
        // The list jumps from 47 to 57 and then covers 64 to 67. Only the fields named here are
        // compared, so an area left off this list can never receive the MapMe marker.
        if (MapAllNo57.label.tooltip == loadString) MapSetLabel(MapAllNo57, MapMe);
        if (MapAllNo64.label.tooltip == loadString) MapSetLabel(MapAllNo64, MapMe);
        if (MapAllNo65.label.tooltip == loadString) MapSetLabel(MapAllNo65, MapMe);
        if (MapAllNo66.label.tooltip == loadString) MapSetLabel(MapAllNo66, MapMe);
        if (MapAllNo67.label.tooltip == loadString) MapSetLabel(MapAllNo67, MapMe);

        // "none" works as the "no war" value. It covers both a missing WarScene key and a stored
        // "none", and in both cases MapWar is disabled and no area is checked. Unlike MapMe,
        // MapWar is not disabled before matching, so when a war scene is set but no tooltip equals
        // it, MapWar keeps its earlier enabled state.
        string warString = PlayerPrefs.GetString("WarScene", "none");
        if (warString != "none")
        {
            if (MapAllNo1.label.tooltip == warString) MapSetLabel(MapAllNo1, MapWar);
            if (MapAllNo2.label.tooltip == warString) MapSetLabel(MapAllNo2, MapWar);
            if (MapAllNo3.label.tooltip == warString) MapSetLabel(MapAllNo3, MapWar);
            if (MapAllNo4.label.tooltip == warString) MapSetLabel(MapAllNo4, MapWar);
            if (MapAllNo5.label.tooltip == warString) MapSetLabel(MapAllNo5, MapWar);
            if (MapAllNo6.label.tooltip == warString) MapSetLabel(MapAllNo6, MapWar);
            if (MapAllNo7.label.tooltip == warString) MapSetLabel(MapAllNo7, MapWar);
            if (MapAllNo8.label.tooltip == warString) MapSetLabel(MapAllNo8, MapWar);
            if (MapAllNo9.label.tooltip == warString) MapSetLabel(MapAllNo9, MapWar);
            if (MapAllNo10.label.tooltip == warString) MapSetLabel(MapAllNo10, MapWar);
            if (MapAllNo11.label.tooltip == warString) MapSetLabel(MapAllNo11, MapWar);
            if (MapAllNo12.label.tooltip == warString) MapSetLabel(MapAllNo12, MapWar);
            if (MapAllNo13.label.tooltip == warString) MapSetLabel(MapAllNo13, MapWar);
            if (MapAllNo14.label.tooltip == warString) MapSetLabel(MapAllNo14, MapWar);
            if (MapAllNo15.label.tooltip == warString) MapSetLabel(MapAllNo15, MapWar);
            if (MapAllNo16.label.tooltip == warString) MapSetLabel(MapAllNo16, MapWar);
            if (MapAllNo17.label.tooltip == warString) MapSetLabel(MapAllNo17, MapWar);
            if (MapAllNo18.label.tooltip == warString) MapSetLabel(MapAllNo18, MapWar);
            if (MapAllNo19.label.tooltip == warString) MapSetLabel(MapAllNo19, MapWar);
            if (MapAllNo20.label.tooltip == warString) MapSetLabel(MapAllNo20, MapWar);
            if (MapAllNo21.label.tooltip == warString) MapSetLabel(MapAllNo21, MapWar);
            if (MapAllNo22.label.tooltip == warString) MapSetLabel(MapAllNo22, MapWar);
            if (MapAllNo23.label.tooltip == warString) MapSetLabel(MapAllNo23, MapWar);
            if (MapAllNo24.label.tooltip == warString) MapSetLabel(MapAllNo24, MapWar);
            if (MapAllNo25.label.tooltip == warString) MapSetLabel(MapAllNo25, MapWar);
            if (MapAllNo26.label.tooltip == warString) MapSetLabel(MapAllNo26, MapWar);
            if (MapAllNo27.label.tooltip == warString) MapSetLabel(MapAllNo27, MapWar);
            if (MapAllNo28.label.tooltip == warString) MapSetLabel(MapAllNo28, MapWar);
            if (MapAllNo29.label.tooltip == warString) MapSetLabel(MapAllNo29, MapWar);
            if (MapAllNo30.label.tooltip == warString) MapSetLabel(MapAllNo30, MapWar);
            if (MapAllNo31.label.tooltip == warString) MapSetLabel(MapAllNo31, MapWar);
            if (MapAllNo32.label.tooltip == warString) MapSetLabel(MapAllNo32, MapWar);
            if (MapAllNo33.label.tooltip == warString) MapSetLabel(MapAllNo33, MapWar);
            if (MapAllNo34.label.tooltip == warString) MapSetLabel(MapAllNo34, MapWar);
            if (MapAllNo35.label.tooltip == warString) MapSetLabel(MapAllNo35, MapWar);
            if (MapAllNo36.label.tooltip == warString) MapSetLabel(MapAllNo36, MapWar);
            if (MapAllNo37.label.tooltip == warString) MapSetLabel(MapAllNo37, MapWar);
            if (MapAllNo38.label.tooltip == warString) MapSetLabel(MapAllNo38, MapWar);
            if (MapAllNo39.label.tooltip == warString) MapSetLabel(MapAllNo39, MapWar);
            if (MapAllNo40.label.tooltip == warString) MapSetLabel(MapAllNo40, MapWar);
            if (MapAllNo41.label.tooltip == warString) MapSetLabel(MapAllNo41, MapWar);
            if (MapAllNo42.label.tooltip == warString) MapSetLabel(MapAllNo42, MapWar);
            if (MapAllNo43.label.tooltip == warString) MapSetLabel(MapAllNo43, MapWar);
            if (MapAllNo44.label.tooltip == warString) MapSetLabel(MapAllNo44, MapWar);
            if (MapAllNo45.label.tooltip == warString) MapSetLabel(MapAllNo45, MapWar);
            if (MapAllNo46.label.tooltip == warString) MapSetLabel(MapAllNo46, MapWar);
            if (MapAllNo47.label.tooltip == warString) MapSetLabel(MapAllNo47, MapWar);
            if (MapAllNo57.label.tooltip == warString) MapSetLabel(MapAllNo57, MapWar);
            if (MapAllNo64.label.tooltip == warString) MapSetLabel(MapAllNo64, MapWar);
            if (MapAllNo65.label.tooltip == warString) MapSetLabel(MapAllNo65, MapWar);
            if (MapAllNo66.label.tooltip == warString) MapSetLabel(MapAllNo66, MapWar);
            if (MapAllNo67.label.tooltip == warString) MapSetLabel(MapAllNo67, MapWar);
        }
        else MapWar.setEnabled(false);

        // A negative indexInventory means no inventory entry is selected, and then the quest
        // marker is simply hidden. Otherwise the selected quest_item entry's item_id is used to
        // fetch the item whose QuestItemBasyo gives the area to mark.
        if (gui_menu.indexInventory >= 0)
        {
            Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.quest_item[gui_menu.indexInventory].item_id);
            // An empty QuestItemBasyo means the item has no map location, so MapQuest is hidden
            // and no area is compared.
            if (item.QuestItemBasyo == string.Empty)
            {
                MapQuest.setEnabled(false);
            }
            else
            {
                // This list stops at MapAllNo57, so areas 64 to 67 can receive the load and war
                // markers but never the quest marker. As with MapWar, MapQuest is not disabled
                // first, so when nothing matches it keeps its earlier state.
                string questString = item.QuestItemBasyo;
                if (MapAllNo1.label.tooltip == questString) MapSetLabel(MapAllNo1, MapQuest);
                if (MapAllNo2.label.tooltip == questString) MapSetLabel(MapAllNo2, MapQuest);
                if (MapAllNo3.label.tooltip == questString) MapSetLabel(MapAllNo3, MapQuest);
                if (MapAllNo4.label.tooltip == questString) MapSetLabel(MapAllNo4, MapQuest);
                if (MapAllNo5.label.tooltip == questString) MapSetLabel(MapAllNo5, MapQuest);
                if (MapAllNo6.label.tooltip == questString) MapSetLabel(MapAllNo6, MapQuest);
                if (MapAllNo7.label.tooltip == questString) MapSetLabel(MapAllNo7, MapQuest);
                if (MapAllNo8.label.tooltip == questString) MapSetLabel(MapAllNo8, MapQuest);
                if (MapAllNo9.label.tooltip == questString) MapSetLabel(MapAllNo9, MapQuest);
                if (MapAllNo10.label.tooltip == questString) MapSetLabel(MapAllNo10, MapQuest);
                if (MapAllNo11.label.tooltip == questString) MapSetLabel(MapAllNo11, MapQuest);
                if (MapAllNo12.label.tooltip == questString) MapSetLabel(MapAllNo12, MapQuest);
                if (MapAllNo13.label.tooltip == questString) MapSetLabel(MapAllNo13, MapQuest);
                if (MapAllNo14.label.tooltip == questString) MapSetLabel(MapAllNo14, MapQuest);
                if (MapAllNo15.label.tooltip == questString) MapSetLabel(MapAllNo15, MapQuest);
                if (MapAllNo16.label.tooltip == questString) MapSetLabel(MapAllNo16, MapQuest);
                if (MapAllNo17.label.tooltip == questString) MapSetLabel(MapAllNo17, MapQuest);
                if (MapAllNo18.label.tooltip == questString) MapSetLabel(MapAllNo18, MapQuest);
                if (MapAllNo19.label.tooltip == questString) MapSetLabel(MapAllNo19, MapQuest);
                if (MapAllNo20.label.tooltip == questString) MapSetLabel(MapAllNo20, MapQuest);
                if (MapAllNo21.label.tooltip == questString) MapSetLabel(MapAllNo21, MapQuest);
                if (MapAllNo22.label.tooltip == questString) MapSetLabel(MapAllNo22, MapQuest);
                if (MapAllNo23.label.tooltip == questString) MapSetLabel(MapAllNo23, MapQuest);
                if (MapAllNo24.label.tooltip == questString) MapSetLabel(MapAllNo24, MapQuest);
                if (MapAllNo25.label.tooltip == questString) MapSetLabel(MapAllNo25, MapQuest);
                if (MapAllNo26.label.tooltip == questString) MapSetLabel(MapAllNo26, MapQuest);
                if (MapAllNo27.label.tooltip == questString) MapSetLabel(MapAllNo27, MapQuest);
                if (MapAllNo28.label.tooltip == questString) MapSetLabel(MapAllNo28, MapQuest);
                if (MapAllNo29.label.tooltip == questString) MapSetLabel(MapAllNo29, MapQuest);
                if (MapAllNo30.label.tooltip == questString) MapSetLabel(MapAllNo30, MapQuest);
                if (MapAllNo31.label.tooltip == questString) MapSetLabel(MapAllNo31, MapQuest);
                if (MapAllNo32.label.tooltip == questString) MapSetLabel(MapAllNo32, MapQuest);
                if (MapAllNo33.label.tooltip == questString) MapSetLabel(MapAllNo33, MapQuest);
                if (MapAllNo34.label.tooltip == questString) MapSetLabel(MapAllNo34, MapQuest);
                if (MapAllNo35.label.tooltip == questString) MapSetLabel(MapAllNo35, MapQuest);
                if (MapAllNo36.label.tooltip == questString) MapSetLabel(MapAllNo36, MapQuest);
                if (MapAllNo37.label.tooltip == questString) MapSetLabel(MapAllNo37, MapQuest);
                if (MapAllNo38.label.tooltip == questString) MapSetLabel(MapAllNo38, MapQuest);
                if (MapAllNo39.label.tooltip == questString) MapSetLabel(MapAllNo39, MapQuest);
                if (MapAllNo40.label.tooltip == questString) MapSetLabel(MapAllNo40, MapQuest);
                if (MapAllNo41.label.tooltip == questString) MapSetLabel(MapAllNo41, MapQuest);
                if (MapAllNo42.label.tooltip == questString) MapSetLabel(MapAllNo42, MapQuest);
                if (MapAllNo43.label.tooltip == questString) MapSetLabel(MapAllNo43, MapQuest);
                if (MapAllNo44.label.tooltip == questString) MapSetLabel(MapAllNo44, MapQuest);
                if (MapAllNo45.label.tooltip == questString) MapSetLabel(MapAllNo45, MapQuest);
                if (MapAllNo46.label.tooltip == questString) MapSetLabel(MapAllNo46, MapQuest);
                if (MapAllNo47.label.tooltip == questString) MapSetLabel(MapAllNo47, MapQuest);
                if (MapAllNo57.label.tooltip == questString) MapSetLabel(MapAllNo57, MapQuest);
            }
        }
        else MapQuest.setEnabled(false);
    }

    /// <summary>
    /// Fills the 24 book slots from saved flags. Slot BookNo(n) stands for item id 10000 + n and
    /// shows when PlayerPrefs holds "True" under "Book[id]". For example, i = 4 selects BookNo5,
    /// reads key "Book[10005]" and looks up item 10005.
    /// </summary>
    public void Book_Enable(iGUIPanel caller)
    {
        // When no Item_Data instance exists, the whole method does nothing and every slot keeps
        // its current image and enabled state.
        if (Item_Data.instance != null)
        {
            for (int i = 0; i < 24; i++)
            {
                // SItem is a shared field used as a scratch slot. After the loop it is left
                // pointing at BookNo24, and Quest_Enable overwrites it the same way.
                if (i == 0) SItem = BookNo1;
                else if (i == 1) SItem = BookNo2;
                else if (i == 2) SItem = BookNo3;
                else if (i == 3) SItem = BookNo4;
                else if (i == 4) SItem = BookNo5;
                else if (i == 5) SItem = BookNo6;
                else if (i == 6) SItem = BookNo7;
                else if (i == 7) SItem = BookNo8;
                else if (i == 8) SItem = BookNo9;
                else if (i == 9) SItem = BookNo10;
                else if (i == 10) SItem = BookNo11;
                else if (i == 11) SItem = BookNo12;
                else if (i == 12) SItem = BookNo13;
                else if (i == 13) SItem = BookNo14;
                else if (i == 14) SItem = BookNo15;
                else if (i == 15) SItem = BookNo16;
                else if (i == 16) SItem = BookNo17;
                else if (i == 17) SItem = BookNo18;
                else if (i == 18) SItem = BookNo19;
                else if (i == 19) SItem = BookNo20;
                else if (i == 20) SItem = BookNo21;
                else if (i == 21) SItem = BookNo22;
                else if (i == 22) SItem = BookNo23;
                else if (i == 23) SItem = BookNo24;

                // The stored text must be exactly "True". A missing key falls back to "False", and
                // any other text also hides the slot.
                if (PlayerPrefs.GetString("Book[" + (10001 + i) + "]", "False") == "True")
                {
                    Item_Data.Item item = Item_Data.instance.Get_Item(10001 + i);
                    // When the flag is "True" but no item is found for the id, the slot is neither
                    // shown nor hidden here, so it keeps whatever image and enabled state it had
                    // before.
                    if (item != null)
                    {
                        SItem.image = item.item_Img;
                        SItem.enabled = true;
                    }
                }
                else
                {
                    SItem.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Steps back one page and clamps at 0, so extra clicks on page 0 only redraw page 0.
    /// Quest_Enable is given a null caller because it never reads its parameter.
    /// </summary>
    public void QuestL_Click(iGUIImage caller)
    {
        intQuestPage--;
        if (intQuestPage < 0)
        {
            intQuestPage = 0;
        }
        Quest_Enable(null);
    }

    /// <summary>
    /// Nothing here caps the page going up. The only limit is that Quest_Enable turns QuestR off
    /// when the next 24 entries hold no item.
    /// </summary>
    public void QuestR_Click(iGUIImage caller)
    {
        intQuestPage++;
        Quest_Enable(null);
    }

    /// <summary>
    /// Draws one page of the quest item list, 24 entries of quest_item a page. For example, page 0
    /// shows entries 0 to 23 and page 1 shows entries 24 to 47. quest_item must be long enough for
    /// the current page plus the look-ahead into the next one.
    /// </summary>
    public void Quest_Enable(iGUIPanel caller)
    {
        // The map, drop and select panels are hidden on every redraw, so a page change never
        // leaves an action panel open for an entry that is no longer shown.
        QuestMapAll.setEnabled(false);
        QuestDrop.setEnabled(false);
        QuestSelect.setEnabled(false);

        if (Item_Data.instance != null)
        {
            // Both arrows are switched on first and then each is switched off by its own test, so
            // an arrow disabled on an earlier page does not stay disabled here.
            QuestL.enabled = true;
            QuestR.enabled = true;
            if (intQuestPage == 0)
            {
                QuestL.enabled = false;
            }
            // This is a look-ahead into the next page, covering entries (page + 1) * 24 up to that
            // value plus 23. The counter resets on any filled entry, so it can reach 24 only when
            // all 24 entries there have an item_id of 0 or less. For example, on page 0 it checks
            // entries 24 to 47.
            int intBlankCount = 0;
            for (int i = 0; i < 24; i++)
            {
                if (gui_menu.quest_item[i + (intQuestPage + 1) * 24].item_id <= 0)
                {
                    intBlankCount++;
                }
                else
                {
                    intBlankCount = 0;
                }
            }
            // For example, on page 1 the check covers entries 48 to 71. If all of them have an
            // item_id of 0 or less, QuestR is turned off and page 1 becomes the last reachable
            // page.
            if (intBlankCount >= 24)
            {
                QuestR.enabled = false;
            }

            // Each visible slot pairs an item image (QuestNo) with a blank image (QuestBlank), and
            // exactly one of the two is enabled per slot. For example, i = 3 on page 1 selects
            // QuestNo4 and QuestBlank4 and reads entry 27.
            for (int i = 0; i < 24; i++)
            {
                if (i == 0) { SItem = QuestNo1; BItem = QuestBlank1; }
                else if (i == 1) { SItem = QuestNo2; BItem = QuestBlank2; }
                else if (i == 2) { SItem = QuestNo3; BItem = QuestBlank3; }
                else if (i == 3) { SItem = QuestNo4; BItem = QuestBlank4; }
                else if (i == 4) { SItem = QuestNo5; BItem = QuestBlank5; }
                else if (i == 5) { SItem = QuestNo6; BItem = QuestBlank6; }
                else if (i == 6) { SItem = QuestNo7; BItem = QuestBlank7; }
                else if (i == 7) { SItem = QuestNo8; BItem = QuestBlank8; }
                else if (i == 8) { SItem = QuestNo9; BItem = QuestBlank9; }
                else if (i == 9) { SItem = QuestNo10; BItem = QuestBlank10; }
                else if (i == 10) { SItem = QuestNo11; BItem = QuestBlank11; }
                else if (i == 11) { SItem = QuestNo12; BItem = QuestBlank12; }
                else if (i == 12) { SItem = QuestNo13; BItem = QuestBlank13; }
                else if (i == 13) { SItem = QuestNo14; BItem = QuestBlank14; }
                else if (i == 14) { SItem = QuestNo15; BItem = QuestBlank15; }
                else if (i == 15) { SItem = QuestNo16; BItem = QuestBlank16; }
                else if (i == 16) { SItem = QuestNo17; BItem = QuestBlank17; }
                else if (i == 17) { SItem = QuestNo18; BItem = QuestBlank18; }
                else if (i == 18) { SItem = QuestNo19; BItem = QuestBlank19; }
                else if (i == 19) { SItem = QuestNo20; BItem = QuestBlank20; }
                else if (i == 20) { SItem = QuestNo21; BItem = QuestBlank21; }
                else if (i == 21) { SItem = QuestNo22; BItem = QuestBlank22; }
                else if (i == 22) { SItem = QuestNo23; BItem = QuestBlank23; }
                else if (i == 23) { SItem = QuestNo24; BItem = QuestBlank24; }

                // The same index, i + page * 24, is used for the item lookup and the typeSkill
                // check, so both always refer to the same entry.
                Item_Data.Item item = Item_Data.instance.Get_Item(gui_menu.quest_item[i + intQuestPage * 24].item_id);
                // When no item comes back for the entry's id, the slot shows its blank image
                // instead of an item.
                if (item != null)
                {
                    SItem.image = item.item_Img;
                    // The color is reset to white before the Attack test, so a yellow tint from an
                    // entry shown earlier in this slot does not carry over to an entry that is not
                    // Attack.
                    SItem.color = Color.white;
                    if (gui_menu.quest_item[i + intQuestPage * 24].typeSkill == GUI_Menu.TypeSkillHover.Attack)
                    {
                        SItem.color = Color.yellow;
                    }
                    SItem.setEnabled(true);
                    BItem.setEnabled(false);
                }
                else
                {
                    SItem.setEnabled(false);
                    BItem.setEnabled(true);
                }
            }
        }
    }

    /// <summary>
    /// Clicking the window background closes the comment window through the same path as its close
    /// button, again with a null caller.
    /// </summary>
    public void CommentWinBk_Click(iGUIImage caller)
    {
        CommentClose_Click(null);
    }

    /// <summary>
    /// Chooses the destination scene from askPrisonFuctionNo. Values 1 or 2 give "_map_48", 3 or 4
    /// give "_map_49", 5 gives "_map_75" and 10 gives "_map_76". Any other value, for example 0 or
    /// 7, falls through to "_map_50".
    /// </summary>
    public void PrisonOk_Click(iGUIButton caller)
    {
        string toScene = string.Empty;
        if (askPrisonFuctionNo == 1 || askPrisonFuctionNo == 2)
        {
            toScene = "_map_48";
        }
        else if (askPrisonFuctionNo == 3 || askPrisonFuctionNo == 4)
        {
            toScene = "_map_49";
        }
        else if (askPrisonFuctionNo == 5)
        {
            toScene = "_map_75";
        }
        else if (askPrisonFuctionNo == 10)
        {
            toScene = "_map_76";
        }
        else
        {
            toScene = "_map_50";
        }

        // The chosen scene is saved under a key built from intIndexRootNo before the scene
        // changes, so the saved value is written even though ChangeScene runs next. For example,
        // intIndexRootNo = 2 writes key "BindScene[2]".
        PlayerPrefs.SetString("BindScene[" + intIndexRootNo + "]", toScene);

        // The prompt flag is cleared and the window hidden before ChangeScene, so the prompt state
        // is already reset when the new scene is requested.
        gui_menu.askPrisonDisp = false;
        PrisonWin.setEnabled(false);

        ChangeScene(toScene);
    }

    /// <summary>
    /// Lowers the counter for the same askPrisonFuctionNo by 10 and clamps it at 0. For example, 25
    /// becomes 15, and 7 becomes -3 and is then set to 0.
    /// </summary>
    public void PrisonNg_Click(iGUIButton caller)
    {
        gui_menu.fuction[askPrisonFuctionNo] -= 10;
        if (gui_menu.fuction[askPrisonFuctionNo] < 0)
        {
            gui_menu.fuction[askPrisonFuctionNo] = 0;
        }

        // This path does not change scene. It only clears the prompt flag and hides the window.
        gui_menu.askPrisonDisp = false;
        PrisonWin.setEnabled(false);

        // Sets Time.timeScale back to 1, so game time runs at normal speed again once the prompt
        // is declined.
        Time.timeScale = 1;
    }
}
