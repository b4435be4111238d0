/*
 * Drives a skill window: Skill_Enable rebuilds three rows of eight skill icons from GetSkills,
 * counts the points left from the player level, and mirrors the six slots of hotkey bar 0. Most
 * click handlers change the hotkey slots or skill points and then call Skill_Enable(null), so the
 * display is always redrawn from state held in gui_menu and the skill data. Reset clears every
 * slot, resets points, saves, stores a per-save cooldown count in PlayerPrefs that disables the
 * reset button while it is above zero, and closes the window. MapSetLabel copies one image's
 * rectangle onto another.
 */
using UnityEngine;
using iGUI;
using System;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
	#region Skill
	/// <summary>
	/// Redraws the whole window from current state; caller is not read, so handlers pass null to
	/// refresh.
	/// </summary>
	public void Skill_Enable(iGUIPanel caller)
	{
		LinkedHotKey();
		int TotalPoint = 0;
		// Points left start at the player level and every one of the 24 skills subtracts its
		// points, e.g. level 20 with 12 points spent leaves 8.
		int LeftPoint = playerStatus.status.lv;
		SkillReset.setEnabled(true);
		// The cooldown key is per save slot, so each save has its own reset timer.
		if(PlayerPrefs.GetInt("SkillResetTime[" + intIndexRootNo + "]", 0) > 0)
		{
			SkillReset.setEnabled(false);
		}
		// Without Item_Data.instance nothing is redrawn; only the alert is hidden below.
		if(Item_Data.instance != null)
		{
			TotalPoint = 0;
			// Row one: index i picks the icon and label pair and the skill id 1001 + i.
			for(int i = 0;i < 8; i++)
			{
				if(i == 0)
				{
					SItem = Skill1No1;
					SItemAmount = SkillPointA1;
				}
				else if(i == 1)
				{
					SItem = Skill2No1;
					SItemAmount = SkillPointA2;
				}
				else if(i == 2)
				{
					SItem = Skill3No1;
					SItemAmount = SkillPointA3;
				}
				else if(i == 3)
				{
					SItem = Skill4No1;
					SItemAmount = SkillPointA4;
				}
				else if(i == 4)
				{
					SItem = Skill5No1;
					SItemAmount = SkillPointA5;
				}
				else if(i == 5)
				{
					SItem = Skill6No1;
					SItemAmount = SkillPointA6;
				}
				else if(i == 6)
				{
					SItem = Skill7No1;
					SItemAmount = SkillPointA7;
				}
				else if(i == 7)
				{
					SItem = Skill8No1;
					SItemAmount = SkillPointA8;
				}

				System.Object sk = GetSkills(1001 + i);
				int PointValue = 0;
				// Any object that is not an ActiveSkillAttack is read as an ActiveSkillBuff.
				if(sk is PlayerSkill.ActiveSkillAttack)
				{
					SItem.image = ((PlayerSkill.ActiveSkillAttack)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillAttack)sk).skillPoint;
				}
				else
				{
					SItem.image = ((PlayerSkill.ActiveSkillBuff)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillBuff)sk).skillPoint;
				}
				TotalPoint += PointValue;
				LeftPoint -= PointValue;
				SItem.enabled = true;
				SItemAmount.setEnabled(false);
				
				// Slot i unlocks when points spent in this row so far, including this skill, reach
				// i * 9; e.g. with 5 and 4 in the first two skills (total 9) slot 1 is lit, while
				// slot 2 needs 18.
				if(TotalPoint >= (i * 9))
				{
					SItem.setOpacity(1.0f);
					// The label shows points plus one, so a skill holding 4 points shows "5".
					SItemAmount.label.text = (PointValue + 1) + "";
					SItemAmount.setEnabled(true);
				}
				else
				{
					SItem.setOpacity(0.5f);
				}
			}
			
			// The running total restarts per row, so unlock thresholds are per row while LeftPoint
			// carries across all three.
			TotalPoint = 0;
			for(int i = 0;i < 8; i++)
			{
				if(i == 0)
				{
					SItem = Skill1No2;
					SItemAmount = SkillPointB1;
				}
				else if(i == 1)
				{
					SItem = Skill2No2;
					SItemAmount = SkillPointB2;
				}
				else if(i == 2)
				{
					SItem = Skill3No2;
					SItemAmount = SkillPointB3;
				}
				else if(i == 3)
				{
					SItem = Skill4No2;
					SItemAmount = SkillPointB4;
				}
				else if(i == 4)
				{
					SItem = Skill5No2;
					SItemAmount = SkillPointB5;
				}
				else if(i == 5)
				{
					SItem = Skill6No2;
					SItemAmount = SkillPointB6;
				}
				else if(i == 6)
				{
					SItem = Skill7No2;
					SItemAmount = SkillPointB7;
				}
				else if(i == 7)
				{
					SItem = Skill8No2;
					SItemAmount = SkillPointB8;
				}
				
				System.Object sk = GetSkills(2001 + i);
				int PointValue = 0;
				if(sk is PlayerSkill.ActiveSkillAttack)
				{
					SItem.image = ((PlayerSkill.ActiveSkillAttack)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillAttack)sk).skillPoint;
				}
				else
				{
					SItem.image = ((PlayerSkill.ActiveSkillBuff)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillBuff)sk).skillPoint;
				}
				TotalPoint += PointValue;
				LeftPoint -= PointValue;
				SItem.enabled = true;
				SItemAmount.setEnabled(false);
				
				if(TotalPoint >= (i * 9))
				{
					SItem.setOpacity(1.0f);
					SItemAmount.label.text = (PointValue + 1) + "";
					SItemAmount.setEnabled(true);
				}
				else
				{
					SItem.setOpacity(0.5f);
				}
			}
			
			TotalPoint = 0;
			for(int i = 0;i < 8; i++)
			{
				if(i == 0)
				{
					SItem = Skill1No3;
					SItemAmount = SkillPointC1;
				}
				else if(i == 1)
				{
					SItem = Skill2No3;
					SItemAmount = SkillPointC2;
				}
				else if(i == 2)
				{
					SItem = Skill3No3;
					SItemAmount = SkillPointC3;
				}
				else if(i == 3)
				{
					SItem = Skill4No3;
					SItemAmount = SkillPointC4;
				}
				else if(i == 4)
				{
					SItem = Skill5No3;
					SItemAmount = SkillPointC5;
				}
				else if(i == 5)
				{
					SItem = Skill6No3;
					SItemAmount = SkillPointC6;
				}
				else if(i == 6)
				{
					SItem = Skill7No3;
					SItemAmount = SkillPointC7;
				}
				else if(i == 7)
				{
					SItem = Skill8No3;
					SItemAmount = SkillPointC8;
				}
				
				System.Object sk = GetSkills(3001 + i);
				int PointValue = 0;
				if(sk is PlayerSkill.ActiveSkillAttack)
				{
					SItem.image = ((PlayerSkill.ActiveSkillAttack)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillAttack)sk).skillPoint;
				}
				else
				{
					SItem.image = ((PlayerSkill.ActiveSkillBuff)sk).skillIcon;
					PointValue = ((PlayerSkill.ActiveSkillBuff)sk).skillPoint;
				}
				TotalPoint += PointValue;
				LeftPoint -= PointValue;
				SItem.enabled = true;
				SItemAmount.setEnabled(false);
				
				if(TotalPoint >= (i * 9))
				{
					SItem.setOpacity(1.0f);
					SItemAmount.label.text = (PointValue + 1) + "";
					SItemAmount.setEnabled(true);
				}
				else
				{
					SItem.setOpacity(0.5f);
				}
			}
			
			// The full-width colon is part of the shown text.
			SkillLeft.label.text = "Points ：" + LeftPoint;
			SkillSelectionPoint.setEnabled(true);
			// The add-point button only stays usable while at least one point is left.
			if(LeftPoint < 1)
			{
				SkillSelectionPoint.setEnabled(false);
			}
			
			// The top six icons mirror hotkey bar 0.
			for(int i = 0; i < 6; i++)
			{
				if(i == 0)
				{
					SItem = SkillTopItem1;
					SItemAmount = SkillTopItemAmount1;
				}
				else if(i == 1)
				{
					SItem = SkillTopItem2;
					SItemAmount = SkillTopItemAmount2;
				}
				else if(i == 2)
				{
					SItem = SkillTopItem3;
					SItemAmount = SkillTopItemAmount3;
				}
				else if(i == 3)
				{
					SItem = SkillTopItem4;
					SItemAmount = SkillTopItemAmount4;
				}
				else if(i == 4)
				{
					SItem = SkillTopItem5;
					SItemAmount = SkillTopItemAmount5;
				}
				else if(i == 5)
				{
					SItem = SkillTopItem6;
					SItemAmount = SkillTopItemAmount6;
				}
				
				// An item_id of 0 marks an empty slot, which hides both icon and count.
				if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id == 0)
				{
					SItem.setEnabled(false);
					SItemAmount.setEnabled(false);
				}
				else
				{
					if(gui_menu.hotKeySlot[0].hotKeyslot[i].isItem)
					{
						SItem.image = Item_Data.instance.Get_Item(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id).item_Img;
					}
					else
					{
						SItemAmount.setEnabled(false);
						if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Passive)
						{
							// Skill icons are looked up with FindSkillIndex in the list matching
							// typeSkill; any other typeSkill leaves the image unchanged.
							SItem.image = playerSkill.passiveSkill[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						}
						else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Buff)
						{
							SItem.image = playerSkill.activeSkillBuff[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						}
						else if(gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == GUI_Menu.TypeSkillHover.Attack)
						{
							SItem.image = playerSkill.activeSkillAttack[playerSkill.FindSkillIndex(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id)].skillIcon;
						}
					}
					
					// Only item slots show a stack count; skill slots hid theirs above.
					if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id != 0 && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem)
					{
						SItemAmount.label.text = gui_menu.hotKeySlot[0].hotKeyslot[i].item_amount.ToString();
						SItemAmount.setEnabled(true);
					}
					SItem.setEnabled(true);
				}
			}
		}
		// The alert is hidden on every redraw, whether or not anything else was drawn.
		SkillAlert.setEnabled(false);
	}

	public void Skill_Disable(iGUIPanel caller)
	{
		SkillAlert.setEnabled(false);
	}
	
	public void SkillTopItem1_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 0);
	}
	public void SkillTopItem2_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 1);
	}
	public void SkillTopItem3_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 2);
	}
	public void SkillTopItem4_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 3);
	}
	public void SkillTopItem5_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 4);
	}
	public void SkillTopItem6_Click(iGUIImage caller)
	{
		SkillTopItems_Click(caller, 5);
	}	
	/// <summary>
	/// Empties one hotkey slot; for item slots the bag entry's back-link is cleared first, because
	/// the slot's linkIndex is overwritten right after.
	/// </summary>
	void SkillTopItems_Click(iGUIImage caller, int intIndex)
	{
		if(gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex != -1 && gui_menu.hotKeySlot[0].hotKeyslot[intIndex].isItem)
		{
			gui_menu.bag_item[ gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex ].linkIndex = -1;
		}
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].linkIndex = -1;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_id = 0;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].item_amount = 0;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].equipmentType = Item_Data.Equipment_Type.Null;
		gui_menu.hotKeySlot[0].hotKeyslot[intIndex].typeSkill = GUI_Menu.TypeSkillHover.Null;
		Skill_Enable(null);
	}
	
	/// <summary>
	/// Adds the selected skill (SkillIndex, TypeSkill) to the first slot with a negative linkIndex,
	/// unless a slot already holds the same id and type; with no free slot nothing is added.
	/// </summary>
	public void SkillSelectionAccept_Click(iGUIButton caller)
	{
		bool bolExitsSkill = false;
		for(int i = 0; i < 6; i++)
		{
			if(gui_menu.hotKeySlot[0].hotKeyslot[i].item_id == SkillIndex && !gui_menu.hotKeySlot[0].hotKeyslot[i].isItem && gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill == TypeSkill)
			{
				bolExitsSkill = true;
				break;
			}
		}
		
		if(!bolExitsSkill)
		{
			for(int i = 0; i < 6; i++)
			{
				if(gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex < 0)
				{
					// The slot's link is set to gui_menu.indexInventory even for a skill.
					gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex = gui_menu.indexInventory;
					gui_menu.hotKeySlot[0].hotKeyslot[i].item_id = SkillIndex;
					gui_menu.hotKeySlot[0].hotKeyslot[i].isItem = false;
					gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill = TypeSkill;
					break;
				}
			}
		}
		
		Skill_Enable(null);
	}
	
	public void SkillReset_Click(iGUIButton caller)
	{
		for(int i = 0; i < 6; i++)
		{
			// As in SkillTopItems_Click, the bag entry of an item slot is unlinked first.
			if(gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex != -1 && gui_menu.hotKeySlot[0].hotKeyslot[i].isItem)
			{
				gui_menu.bag_item[ gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex ].linkIndex = -1;
			}
			gui_menu.hotKeySlot[0].hotKeyslot[i].linkIndex = -1;
			gui_menu.hotKeySlot[0].hotKeyslot[i].item_id = 0;
			gui_menu.hotKeySlot[0].hotKeyslot[i].item_amount = 0;
			gui_menu.hotKeySlot[0].hotKeyslot[i].equipmentType = Item_Data.Equipment_Type.Null;
			gui_menu.hotKeySlot[0].hotKeyslot[i].typeSkill = GUI_Menu.TypeSkillHover.Null;
		}
		// Points are reset and the cleared bar is saved before the message and cooldown are set.
		ResetSkillPoint();
		gui_menu.Save(intIndexRootNo);
		// Language 1 shows the Japanese message, any other value the English one.
		if (heroController.lang == 1)
		{
			gui_menu.commentStr = "スキルポイントのリセットはゲーム時間で３０分後に再度可能になります。\n";
		}
		else
		{
			gui_menu.commentStr = "You can reset skill points at after half an hour in game time.\n";
		}
		gui_menu.commentWinDisp = true;
		// Stores 60 * 30 = 1800 for this save slot; Skill_Enable disables the reset button while
		// the stored value is above zero.
		PlayerPrefs.SetInt("SkillResetTime[" + intIndexRootNo + "]", 60 * 30);
		// Time scale is restored to 1 and the window closed, so no redraw follows here.
		Time.timeScale = 1f;
		Skill.setEnabled(false);
	}
	
	public void SkillSelectionPoint_Click(iGUIButton caller)
	{
		// A skill already at 19 points gets no more, so its label tops out at 20.
		if(GetSkillPoint(SkillIndex) >= 19)
		{
			return;
		}
		else
		{
			// The point is added and saved before the redraw, so the new count and the lower
			// points left both show.
			AddSkillPoint(SkillIndex, 1);
			gui_menu.Save(intIndexRootNo);
			Skill_Enable(null);
		}
	}
	#endregion

	/// <summary>
	/// Places MapWho over Maps by copying its x, y, width and height, then shows it.
	/// </summary>
	void MapSetLabel(iGUIImage Maps, iGUIImage MapWho)
	{
		MapWho.setX(Maps.positionAndSize.x);
		MapWho.setY(Maps.positionAndSize.y);
		MapWho.setWidth(Maps.positionAndSize.width);
		MapWho.setHeight(Maps.positionAndSize.height);
		MapWho.setEnabled(true);
	}
}
