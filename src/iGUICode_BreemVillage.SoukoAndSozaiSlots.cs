/*
 * Handles clicks on a screen built from two slot grids in gui_menu: bag_item (indices 0–47) and
 * souko_item (indices 0–17). It lets the player select a slot, shows that item's name, effect,
 * price and description in Japanese or English, and moves one unit at a time between the two
 * grids. Numbered click handlers pass a fixed slot index to a shared method. Selecting a slot
 * writes the shared gui_menu.indexInventory and SelectionItem and toggles the SoukoTo, BagTo,
 * SoukoMake, ItemMake and SoukoAlert controls. SoukoTo_Click reads that index as a bag slot and
 * BagTo_Click reads it as a Souko slot, so a selection in the matching grid must come first. A bag
 * item with id 5000 or more is kept in intSozaiB for the SozaiB handlers, while the SozaiA
 * handlers read listSozaiA.
 */
using iGUI;
using UnityEngine;

public partial class iGUICode_BreemVillage : MonoBehaviour
{
	/// <summary>
	/// Each SoukoItemN_Click forwards bag index N-1 to SoukoItems_Click, so SoukoItem2 selects
	/// bag_item[1] and SoukoItem48 selects bag_item[47]. The index is fixed per handler and is
	/// never read from the caller image.
	/// </summary>
	public void SoukoItem2_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 1);
	}

	public void SoukoItem3_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 2);
	}

	public void SoukoItem4_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 3);
	}

	public void SoukoItem5_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 4);
	}

	public void SoukoItem6_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 5);
	}

	public void SoukoItem7_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 6);
	}

	public void SoukoItem8_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 7);
	}

	public void SoukoItem9_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 8);
	}

	public void SoukoItem10_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 9);
	}

	public void SoukoItem11_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 10);
	}

	public void SoukoItem12_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 11);
	}

	public void SoukoItem13_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 12);
	}

	public void SoukoItem14_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 13);
	}

	public void SoukoItem15_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 14);
	}

	public void SoukoItem16_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 15);
	}

	public void SoukoItem17_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 16);
	}

	public void SoukoItem18_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 17);
	}

	public void SoukoItem19_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 18);
	}

	public void SoukoItem20_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 19);
	}

	public void SoukoItem21_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 20);
	}

	public void SoukoItem22_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 21);
	}

	public void SoukoItem23_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 22);
	}

	public void SoukoItem24_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 23);
	}

	public void SoukoItem25_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 24);
	}

	public void SoukoItem26_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 25);
	}

	public void SoukoItem27_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 26);
	}

	public void SoukoItem28_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 27);
	}

	public void SoukoItem29_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 28);
	}

	public void SoukoItem30_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 29);
	}

	public void SoukoItem31_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 30);
	}

	public void SoukoItem32_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 31);
	}

	public void SoukoItem33_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 32);
	}

	public void SoukoItem34_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 33);
	}

	public void SoukoItem35_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 34);
	}

	public void SoukoItem36_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 35);
	}

	public void SoukoItem37_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 36);
	}

	public void SoukoItem38_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 37);
	}

	public void SoukoItem39_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 38);
	}

	public void SoukoItem40_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 39);
	}

	public void SoukoItem41_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 40);
	}

	public void SoukoItem42_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 41);
	}

	public void SoukoItem43_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 42);
	}

	public void SoukoItem44_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 43);
	}

	public void SoukoItem45_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 44);
	}

	public void SoukoItem46_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 45);
	}

	public void SoukoItem47_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 46);
	}

	/// <summary>
	/// This is the last handler in the run and reaches bag_item[47], the highest index that the
	/// 48-step loops in BagTo_Click scan.
	/// </summary>
	public void SoukoItem48_Click(iGUIImage caller)
	{
		this.SoukoItems_Click(caller, 47);
	}

	/// <summary>
	/// Selects a bag slot. It stores the slot index in the shared indexInventory and moves the
	/// SoukoSelect frame onto the clicked image. It fills SoukoComment and AddEffect3 from the
	/// Item_Data entry and the slot's added effect, and copies id, equipment type and effect into
	/// SelectionItem. It then switches the move and make controls by item id. ItemCanMove is set
	/// true here and false by Soukos_Click.
	/// </summary>
	public void SoukoItems_Click(iGUIImage caller, int intIndex)
	{
		this.gui_menu.indexInventory = intIndex;
		// The Item_Data lookup is done once and reused for name, price and description, whereas
		// Soukos_Click repeats it for each field.
		Item_Data.Item item = Item_Data.instance.Get_Item(this.gui_menu.bag_item[intIndex].item_id);
		this.ItemCanMove = true;
		this.SoukoSelect.setEnabled(true);
		this.SoukoSelect.setPosition(caller.positionAndSize.position);
		// lang 1 picks the Japanese name, price label and description; any other value uses the
		// English fields. The text is the name, the GetEffectPlus suffix, two spaces, the price
		// label and price, a newline, then the description.
		if (this.heroController.lang == 1)
		{
			this.SoukoComment.label.text = string.Concat(new string[]
			{
				item.item_Name,
				this.GetEffectPlus(this.gui_menu.bag_item[intIndex].addItemEffect),
				"  売価:",
				item.price.ToString(),
				"\n",
				item.description
			});
		}
		else
		{
			this.SoukoComment.label.text = string.Concat(new string[]
			{
				item.item_NameEng,
				this.GetEffectPlus(this.gui_menu.bag_item[intIndex].addItemEffect),
				"  Sell:",
				item.price.ToString(),
				"\n",
				item.descriptionEng
			});
		}
		this.AddEffect3.label.text = this.GetEffectName(this.gui_menu.bag_item[intIndex].addItemEffect);
		this.SelectionItem.item_id = this.gui_menu.bag_item[intIndex].item_id;
		this.SelectionItem.equipmentType = this.gui_menu.bag_item[intIndex].equipmentType;
		this.SelectionItem.addItemEffect = this.gui_menu.bag_item[intIndex].addItemEffect;
		// Ids are tested from highest to lowest. For example, 5200 takes only the first branch,
		// 4100 the second, and anything below 4000 (including 0 in an emptied slot) the third.
		if (this.gui_menu.bag_item[intIndex].item_id >= 5000)
		{
			// intSozaiB keeps this id after the selection changes, and SozaiBs_Click shows it
			// later. Enabling SoukoMake here also makes Soukos_Click, SoukoTo_Click and
			// BagTo_Click return at once for as long as it stays enabled.
			this.intSozaiB = this.gui_menu.bag_item[intIndex].item_id;
			this.SoukoTo.setEnabled(false);
			this.BagTo.setEnabled(false);
			this.SoukoMake.setEnabled(true);
			this.SoukoAlert.setEnabled(false);
		}
		else if (this.gui_menu.bag_item[intIndex].item_id >= 4000)
		{
			// For ids from 4000 to 4999, both move buttons and SoukoAlert are turned off. ItemMake
			// and SoukoMake keep whatever state they already had.
			this.SoukoTo.setEnabled(false);
			this.BagTo.setEnabled(false);
			this.SoukoAlert.setEnabled(false);
		}
		else
		{
			// Only this branch enables SoukoTo in this file. BagTo is disabled because
			// indexInventory now names a bag slot, which BagTo_Click would misread as a Souko
			// slot.
			this.SoukoTo.setEnabled(true);
			this.ItemMake.setEnabled(false);
			this.BagTo.setEnabled(false);
			this.SoukoAlert.setEnabled(true);
		}
	}

	/// <summary>
	/// Each SoukoBlankN_Click passes bag index N-1 to BagBlanks_Click and then calls
	/// Souko_Enable(null). SoukoBlank1 gives index 0 and SoukoBlank48 gives 47, so this run starts
	/// one index lower than the SoukoItem run.
	/// </summary>
	public void SoukoBlank1_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 0);
		this.Souko_Enable(null);
	}

	public void SoukoBlank2_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 1);
		this.Souko_Enable(null);
	}

	public void SoukoBlank3_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 2);
		this.Souko_Enable(null);
	}

	public void SoukoBlank4_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 3);
		this.Souko_Enable(null);
	}

	public void SoukoBlank5_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 4);
		this.Souko_Enable(null);
	}

	public void SoukoBlank6_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 5);
		this.Souko_Enable(null);
	}

	public void SoukoBlank7_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 6);
		this.Souko_Enable(null);
	}

	public void SoukoBlank8_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 7);
		this.Souko_Enable(null);
	}

	public void SoukoBlank9_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 8);
		this.Souko_Enable(null);
	}

	public void SoukoBlank10_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 9);
		this.Souko_Enable(null);
	}

	public void SoukoBlank11_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 10);
		this.Souko_Enable(null);
	}

	public void SoukoBlank12_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 11);
		this.Souko_Enable(null);
	}

	public void SoukoBlank13_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 12);
		this.Souko_Enable(null);
	}

	public void SoukoBlank14_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 13);
		this.Souko_Enable(null);
	}

	public void SoukoBlank15_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 14);
		this.Souko_Enable(null);
	}

	public void SoukoBlank16_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 15);
		this.Souko_Enable(null);
	}

	public void SoukoBlank17_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 16);
		this.Souko_Enable(null);
	}

	public void SoukoBlank18_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 17);
		this.Souko_Enable(null);
	}

	public void SoukoBlank19_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 18);
		this.Souko_Enable(null);
	}

	public void SoukoBlank20_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 19);
		this.Souko_Enable(null);
	}

	public void SoukoBlank21_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 20);
		this.Souko_Enable(null);
	}

	public void SoukoBlank22_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 21);
		this.Souko_Enable(null);
	}

	public void SoukoBlank23_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 22);
		this.Souko_Enable(null);
	}

	public void SoukoBlank24_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 23);
		this.Souko_Enable(null);
	}

	public void SoukoBlank25_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 24);
		this.Souko_Enable(null);
	}

	public void SoukoBlank26_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 25);
		this.Souko_Enable(null);
	}

	public void SoukoBlank27_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 26);
		this.Souko_Enable(null);
	}

	public void SoukoBlank28_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 27);
		this.Souko_Enable(null);
	}

	public void SoukoBlank29_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 28);
		this.Souko_Enable(null);
	}

	public void SoukoBlank30_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 29);
		this.Souko_Enable(null);
	}

	public void SoukoBlank31_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 30);
		this.Souko_Enable(null);
	}

	public void SoukoBlank32_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 31);
		this.Souko_Enable(null);
	}

	public void SoukoBlank33_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 32);
		this.Souko_Enable(null);
	}

	public void SoukoBlank34_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 33);
		this.Souko_Enable(null);
	}

	public void SoukoBlank35_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 34);
		this.Souko_Enable(null);
	}

	public void SoukoBlank36_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 35);
		this.Souko_Enable(null);
	}

	public void SoukoBlank37_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 36);
		this.Souko_Enable(null);
	}

	public void SoukoBlank38_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 37);
		this.Souko_Enable(null);
	}

	public void SoukoBlank39_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 38);
		this.Souko_Enable(null);
	}

	public void SoukoBlank40_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 39);
		this.Souko_Enable(null);
	}

	public void SoukoBlank41_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 40);
		this.Souko_Enable(null);
	}

	public void SoukoBlank42_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 41);
		this.Souko_Enable(null);
	}

	public void SoukoBlank43_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 42);
		this.Souko_Enable(null);
	}

	public void SoukoBlank44_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 43);
		this.Souko_Enable(null);
	}

	public void SoukoBlank45_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 44);
		this.Souko_Enable(null);
	}

	public void SoukoBlank46_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 45);
		this.Souko_Enable(null);
	}

	public void SoukoBlank47_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 46);
		this.Souko_Enable(null);
	}

	public void SoukoBlank48_Click(iGUIImage caller)
	{
		this.BagBlanks_Click(caller, 47);
		this.Souko_Enable(null);
	}

	/// <summary>
	/// Each SoukoN_Click forwards Souko index N-1 to Soukos_Click. Souko1 through Souko18 cover
	/// indices 0 to 17, the same range that SoukoTo_Click scans.
	/// </summary>
	public void Souko1_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 0);
	}

	public void Souko2_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 1);
	}

	public void Souko3_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 2);
	}

	public void Souko4_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 3);
	}

	public void Souko5_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 4);
	}

	public void Souko6_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 5);
	}

	public void Souko7_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 6);
	}

	public void Souko8_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 7);
	}

	public void Souko9_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 8);
	}

	public void Souko10_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 9);
	}

	public void Souko11_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 10);
	}

	public void Souko12_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 11);
	}

	public void Souko13_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 12);
	}

	public void Souko14_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 13);
	}

	public void Souko15_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 14);
	}

	public void Souko16_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 15);
	}

	public void Souko17_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 16);
	}

	public void Souko18_Click(iGUIImage caller)
	{
		this.Soukos_Click(caller, 17);
	}

	/// <summary>
	/// Selects a Souko slot. Like SoukoItems_Click it writes indexInventory, SoukoSelect,
	/// SoukoComment, AddEffect3 and SelectionItem, but it reads souko_item, sets ItemCanMove false,
	/// and always offers only the BagTo move.
	/// </summary>
	public void Soukos_Click(iGUIImage caller, int intIndex)
	{
		// While SoukoMake is enabled (set by SoukoItems_Click for bag ids of 5000 or more), Souko
		// slots cannot be selected and none of the state below changes.
		if (this.SoukoMake.enabled)
		{
			return;
		}
		this.ItemCanMove = false;
		this.SoukoSelect.setEnabled(true);
		this.SoukoSelect.setPosition(caller.positionAndSize.position);
		// After this line indexInventory names a Souko slot. A SoukoTo_Click made now would read
		// bag_item at the same number.
		this.gui_menu.indexInventory = intIndex;
		if (this.heroController.lang == 1)
		{
			// Get_Item is called separately for name, price and description, each time with the
			// same id, so all three fields come from one entry.
			this.SoukoComment.label.text = string.Concat(new string[]
			{
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).item_Name,
				this.GetEffectPlus(this.gui_menu.souko_item[intIndex].addItemEffect),
				"  売価:",
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).price.ToString(),
				"\n",
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).description
			});
		}
		else
		{
			this.SoukoComment.label.text = string.Concat(new string[]
			{
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).item_NameEng,
				this.GetEffectPlus(this.gui_menu.souko_item[intIndex].addItemEffect),
				"  Sell:",
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).price.ToString(),
				"\n",
				Item_Data.instance.Get_Item(this.gui_menu.souko_item[intIndex].item_id).descriptionEng
			});
		}
		this.AddEffect3.label.text = this.GetEffectName(this.gui_menu.souko_item[intIndex].addItemEffect);
		this.SelectionItem.item_id = this.gui_menu.souko_item[intIndex].item_id;
		this.SelectionItem.equipmentType = this.gui_menu.souko_item[intIndex].equipmentType;
		this.SelectionItem.addItemEffect = this.gui_menu.souko_item[intIndex].addItemEffect;
		// BagTo is enabled and SoukoTo disabled so that the button on offer matches the array that
		// indexInventory now indexes.
		this.BagTo.setEnabled(true);
		this.ItemMake.setEnabled(false);
		this.SoukoTo.setEnabled(false);
		this.SoukoAlert.setEnabled(true);
	}

	/// <summary>
	/// Moves one unit of the bag item at indexInventory into the Souko slots. It does nothing while
	/// SoukoMake is enabled. The bag slot is always read through indexInventory, so a bag slot must
	/// have been the last selection.
	/// </summary>
	public void SoukoTo_Click(iGUIButton caller)
	{
		if (this.SoukoMake.enabled)
		{
			return;
		}
		// Only items whose equipmentType is Null can join an existing stack. Any other type skips
		// this search and takes a fresh empty slot, so each piece of equipment keeps its own slot
		// and added effect.
		if (this.gui_menu.bag_item[this.gui_menu.indexInventory].equipmentType == Item_Data.Equipment_Type.Null)
		{
			for (int i = 0; i < 18; i++)
			{
				// The first Souko slot with the same item_id receives the unit. If none matches,
				// the loop ends without returning and control falls through to the empty-slot
				// search below.
				if (this.gui_menu.souko_item[i].item_id == this.gui_menu.bag_item[this.gui_menu.indexInventory].item_id)
				{
					this.gui_menu.souko_item[i].item_id = this.gui_menu.bag_item[this.gui_menu.indexInventory].item_id;
					this.gui_menu.souko_item[i].equipmentType = this.gui_menu.bag_item[this.gui_menu.indexInventory].equipmentType;
					this.gui_menu.souko_item[i].isItem = this.gui_menu.bag_item[this.gui_menu.indexInventory].isItem;
					this.gui_menu.souko_item[i].addItemEffect = this.gui_menu.bag_item[this.gui_menu.indexInventory].addItemEffect;
					// A stack made by the empty-slot path starts at item_amount 0, so 0 and 1 both
					// count as one unit. Example: storing one unit in an empty slot leaves 0;
					// storing a second raises it to 1 and then to 2. A slot at 3 simply becomes 4.
					if (this.gui_menu.souko_item[i].item_amount == 0)
					{
						this.gui_menu.souko_item[i].item_amount = 1;
					}
					this.gui_menu.souko_item[i].item_amount++;
					// An amount of 1 or less, including 0, means this is the bag's last unit. The
					// slot is reset to the empty form used throughout this file: id 0, no effect,
					// type Null, amount 1, linkIndex -1. With 3 units the else branch leaves 2.
					if (this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount <= 1)
					{
						this.gui_menu.bag_item[this.gui_menu.indexInventory].item_id = 0;
						this.gui_menu.bag_item[this.gui_menu.indexInventory].isItem = false;
						this.gui_menu.bag_item[this.gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
						this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount = 1;
						this.gui_menu.bag_item[this.gui_menu.indexInventory].linkIndex = -1;
						this.gui_menu.bag_item[this.gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
						this.SoukoSelect.setEnabled(false);
						// Only hotKeySlot[0] is scanned. Any of its item entries linked to this
						// bag index are cleared, so no hot key keeps pointing at the emptied slot.
						for (int j = 0; j < this.gui_menu.hotKeySlot[0].hotKeyslot.Count; j++)
						{
							if (this.gui_menu.hotKeySlot[0].hotKeyslot[j].linkIndex == this.gui_menu.indexInventory && this.gui_menu.hotKeySlot[0].hotKeyslot[j].isItem)
							{
								this.gui_menu.hotKeySlot[0].hotKeyslot[j].linkIndex = -1;
								this.gui_menu.hotKeySlot[0].hotKeyslot[j].item_id = 0;
							}
						}
					}
					else
					{
						this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount -= 1;
					}
					// Souko_Enable runs before the early return, so the stacking path ends the
					// same way as the empty-slot path below.
					this.Souko_Enable(null);
					return;
				}
			}
		}
		// The storehouse is scanned from slot 0 through slot 17, the 18 it shows. Any id of 0 or
		// below counts as empty. If no slot is free, nothing moves, but the view is still
		// refreshed.
		for (int k = 0; k < 18; k++)
		{
			if (this.gui_menu.souko_item[k].item_id <= 0)
			{
				this.gui_menu.souko_item[k].item_id = this.gui_menu.bag_item[this.gui_menu.indexInventory].item_id;
				this.gui_menu.souko_item[k].equipmentType = this.gui_menu.bag_item[this.gui_menu.indexInventory].equipmentType;
				this.gui_menu.souko_item[k].isItem = this.gui_menu.bag_item[this.gui_menu.indexInventory].isItem;
				this.gui_menu.souko_item[k].addItemEffect = this.gui_menu.bag_item[this.gui_menu.indexInventory].addItemEffect;
				// The new Souko slot starts at 0 even when the bag held several units, because
				// only one unit moves. The next stacking transfer turns it into 2 through the
				// branch above.
				this.gui_menu.souko_item[k].item_amount = 0;
				// The bag side is reduced exactly as in the stacking branch, including the
				// hotKeySlot[0] cleanup when the last unit leaves.
				if (this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount <= 1)
				{
					this.gui_menu.bag_item[this.gui_menu.indexInventory].item_id = 0;
					this.gui_menu.bag_item[this.gui_menu.indexInventory].isItem = false;
					this.gui_menu.bag_item[this.gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
					this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount = 1;
					this.gui_menu.bag_item[this.gui_menu.indexInventory].linkIndex = -1;
					this.gui_menu.bag_item[this.gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
					this.SoukoSelect.setEnabled(false);
					for (int l = 0; l < this.gui_menu.hotKeySlot[0].hotKeyslot.Count; l++)
					{
						if (this.gui_menu.hotKeySlot[0].hotKeyslot[l].linkIndex == this.gui_menu.indexInventory && this.gui_menu.hotKeySlot[0].hotKeyslot[l].isItem)
						{
							this.gui_menu.hotKeySlot[0].hotKeyslot[l].linkIndex = -1;
							this.gui_menu.hotKeySlot[0].hotKeyslot[l].item_id = 0;
						}
					}
				}
				else
				{
					this.gui_menu.bag_item[this.gui_menu.indexInventory].item_amount -= 1;
				}
				// Stopping at the first empty slot ensures that exactly one unit is placed.
				break;
			}
		}
		this.Souko_Enable(null);
	}

	/// <summary>
	/// Works like SoukoTo_Click in the other direction. It moves one unit of the Souko slot at
	/// indexInventory into bag slots 0–47, with the same SoukoMake guard, the same rule that only
	/// Null types stack, and the same counting where 0 or 1 means one unit.
	/// </summary>
	public void BagTo_Click(iGUIButton caller)
	{
		if (this.SoukoMake.enabled)
		{
			return;
		}
		// Any non-Null equipment type skips the stack search and goes to the first empty bag slot.
		if (this.gui_menu.souko_item[this.gui_menu.indexInventory].equipmentType == Item_Data.Equipment_Type.Null)
		{
			for (int i = 0; i < 48; i++)
			{
				if (this.gui_menu.bag_item[i].item_id == this.gui_menu.souko_item[this.gui_menu.indexInventory].item_id)
				{
					this.gui_menu.bag_item[i].item_id = this.gui_menu.souko_item[this.gui_menu.indexInventory].item_id;
					this.gui_menu.bag_item[i].equipmentType = this.gui_menu.souko_item[this.gui_menu.indexInventory].equipmentType;
					this.gui_menu.bag_item[i].isItem = this.gui_menu.souko_item[this.gui_menu.indexInventory].isItem;
					this.gui_menu.bag_item[i].addItemEffect = this.gui_menu.souko_item[this.gui_menu.indexInventory].addItemEffect;
					// As on the Souko side, a bag stack at 0 holds one unit, so adding one makes
					// it 2.
					if (this.gui_menu.bag_item[i].item_amount == 0)
					{
						this.gui_menu.bag_item[i].item_amount = 1;
					}
					this.gui_menu.bag_item[i].item_amount++;
					// Emptying a Souko slot resets it the same way as a bag slot, but no
					// hotKeySlot entries are touched. In this file only bag indices are matched
					// against hot key links.
					if (this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount <= 1)
					{
						this.gui_menu.souko_item[this.gui_menu.indexInventory].item_id = 0;
						this.gui_menu.souko_item[this.gui_menu.indexInventory].isItem = false;
						this.gui_menu.souko_item[this.gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
						this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount = 1;
						this.gui_menu.souko_item[this.gui_menu.indexInventory].linkIndex = -1;
						this.gui_menu.souko_item[this.gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
						this.SoukoSelect.setEnabled(false);
					}
					else
					{
						this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount -= 1;
					}
					this.Souko_Enable(null);
					return;
				}
			}
		}
		// Scans bag slots 0–47 for the first id of 0 or below. If none is free, the Souko slot is
		// left as it was and Souko_Enable still runs.
		for (int j = 0; j < 48; j++)
		{
			if (this.gui_menu.bag_item[j].item_id <= 0)
			{
				this.gui_menu.bag_item[j].item_id = this.gui_menu.souko_item[this.gui_menu.indexInventory].item_id;
				this.gui_menu.bag_item[j].equipmentType = this.gui_menu.souko_item[this.gui_menu.indexInventory].equipmentType;
				this.gui_menu.bag_item[j].isItem = this.gui_menu.souko_item[this.gui_menu.indexInventory].isItem;
				this.gui_menu.bag_item[j].addItemEffect = this.gui_menu.souko_item[this.gui_menu.indexInventory].addItemEffect;
				// Amount 0 marks a fresh single unit in the bag, matching the Souko side.
				this.gui_menu.bag_item[j].item_amount = 0;
				if (this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount <= 1)
				{
					this.gui_menu.souko_item[this.gui_menu.indexInventory].item_id = 0;
					this.gui_menu.souko_item[this.gui_menu.indexInventory].isItem = false;
					this.gui_menu.souko_item[this.gui_menu.indexInventory].addItemEffect = GUI_Menu.AddItemEffect.None;
					this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount = 1;
					this.gui_menu.souko_item[this.gui_menu.indexInventory].linkIndex = -1;
					this.gui_menu.souko_item[this.gui_menu.indexInventory].equipmentType = Item_Data.Equipment_Type.Null;
					this.SoukoSelect.setEnabled(false);
				}
				else
				{
					this.gui_menu.souko_item[this.gui_menu.indexInventory].item_amount -= 1;
				}
				break;
			}
		}
		this.Souko_Enable(null);
	}

	/// <summary>
	/// Each SozaiAN_Click passes a one-based position from 1 to 6, which SozaiAs_Click turns into
	/// listSozaiA[N-1].
	/// </summary>
	public void SozaiA1_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 1);
	}

	public void SozaiA2_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 2);
	}

	public void SozaiA3_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 3);
	}

	public void SozaiA4_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 4);
	}

	public void SozaiA5_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 5);
	}

	public void SozaiA6_Click(iGUIImage caller)
	{
		this.SozaiAs_Click(caller, 6);
	}

	/// <summary>
	/// Blanks the six SoukoMake Sa labels, hides SoukoAlert, and shows a listSozaiA entry in
	/// SoukoMakeComment. intIndex is one-based and must lie between 1 and the list's count; SozaiA1
	/// reads element 0.
	/// </summary>
	public void SozaiAs_Click(iGUIImage caller, int intIndex)
	{
		this.SoukoMakeSummaryAttackSa.label.text = string.Empty;
		this.SoukoMakeSummaryDefendSa.label.text = string.Empty;
		this.SoukoMakeSummarySpeedSa.label.text = string.Empty;
		this.SoukoMakeSummaryHitSa.label.text = string.Empty;
		this.SoukoMakeMoveSpeedSa.label.text = string.Empty;
		this.SoukoMakeCriticalSa.label.text = string.Empty;
		this.SoukoAlert.setEnabled(false);
		// lang 1 shows the Japanese name and description; any other value shows the English pair.
		// A newline separates name and description.
		if (this.heroController.lang == 1)
		{
			this.SoukoMakeComment.label.text = this.listSozaiA[intIndex - 1].item_Name + "\n" + this.listSozaiA[intIndex - 1].description;
		}
		else
		{
			this.SoukoMakeComment.label.text = this.listSozaiA[intIndex - 1].item_NameEng + "\n" + this.listSozaiA[intIndex - 1].descriptionEng;
		}
	}

	/// <summary>
	/// Each SozaiBN_Click passes 1 to 6, but SozaiBs_Click never reads that number.
	/// </summary>
	public void SozaiB1_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 1);
	}

	public void SozaiB2_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 2);
	}

	public void SozaiB3_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 3);
	}

	public void SozaiB4_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 4);
	}

	public void SozaiB5_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 5);
	}

	public void SozaiB6_Click(iGUIImage caller)
	{
		this.SozaiBs_Click(caller, 6);
	}

	/// <summary>
	/// Clears the same six labels as SozaiAs_Click and then shows the item whose id was stored in
	/// intSozaiB. That id comes from the last SoukoItems_Click on a bag item with id 5000 or more,
	/// so every SozaiB handler shows the same item.
	/// </summary>
	public void SozaiBs_Click(iGUIImage caller, int intIndex)
	{
		this.SoukoMakeSummaryAttackSa.label.text = string.Empty;
		this.SoukoMakeSummaryDefendSa.label.text = string.Empty;
		this.SoukoMakeSummarySpeedSa.label.text = string.Empty;
		this.SoukoMakeSummaryHitSa.label.text = string.Empty;
		this.SoukoMakeMoveSpeedSa.label.text = string.Empty;
		this.SoukoMakeCriticalSa.label.text = string.Empty;
		this.SoukoAlert.setEnabled(false);
		// The item comes only from intSozaiB. Until such a bag item has been selected, this shows
		// whatever id the field already holds.
		Item_Data.Item item = Item_Data.instance.Get_Item(this.intSozaiB);
		if (this.heroController.lang == 1)
		{
			this.SoukoMakeComment.label.text = item.item_Name + "\n" + item.description;
		}
		else
		{
			this.SoukoMakeComment.label.text = item.item_NameEng + "\n" + item.descriptionEng;
		}
	}

	/// <summary>
	/// Each SozaiCN_Click forwards 1 to 3 to SozaiCs_Click, using the same one-based numbering as
	/// the A and B handlers.
	/// </summary>
	public void SozaiC1_Click(iGUIImage caller)
	{
		this.SozaiCs_Click(caller, 1);
	}

	public void SozaiC2_Click(iGUIImage caller)
	{
		this.SozaiCs_Click(caller, 2);
	}

	public void SozaiC3_Click(iGUIImage caller)
	{
		this.SozaiCs_Click(caller, 3);
	}
}
