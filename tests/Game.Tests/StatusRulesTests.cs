/*
 * Starts the default scene and checks PlayerStatus and the Menu: how equipment and buffs add into
 * statusCal, that a save and a scene reload restore status, bag and money, how pickups fill the
 * bag, and where the hero spawns.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StatusRulesTests : World
	{
		[Fact]
		public void StatsSumTheBaseTheEquipmentAndTheBuffs()
		{
			Play();
			PlayerStatus status = Hero.GetComponent<PlayerStatus>();
			int baseAtk = status.status.atk;
			// Equipping 2006 adds 5 attack, and a buff multiplies the total by 1.2 and rounds it:
			// with a base of 10, 15 becomes 18. UpdateAttribute is called by hand after setting
			// the buff timer.
			Menu.AddStatEquipmentToPlayer(Item_Data.instance.Get_Item(2006));
			Assert.Equal(baseAtk + 5, status.statusCal.atk);
			status.atkBuffTimer = 10;
			status.UpdateAttribute();
			Assert.Equal((int)System.Math.Round((baseAtk + 5) * 1.2), status.statusCal.atk);
			// After 10.5 s the 10-second buff has lapsed. A debuff then multiplies by 0.8 once the
			// sword is removed, so a base of 10 gives 8.
			Run("wait 10.5");
			Assert.Equal(baseAtk + 5, status.statusCal.atk);
			status.atkDebuffTimer = 10;
			Menu.RemoveStatEquipmentToPlayer(Item_Data.instance.Get_Item(2006));
			Assert.Equal((int)System.Math.Round(baseAtk * 0.8), status.statusCal.atk);
		}

		[Fact]
		public void WhatIsSavedLoadsBackTheSame()
		{
			Play();
			PlayerStatus status = Hero.GetComponent<PlayerStatus>();
			status.status.lv = 4;
			status.status.meisei = 12;
			Menu.bag_item[5].item_id = 2006;
			Menu.bag_item[5].item_amount = 1;
			Menu.bag_item[5].equipmentType = Item_Data.Equipment_Type.Right_Hand;
			Menu.bag_item[5].addItemEffect = GUI_Menu.AddItemEffect.Fire;
			Menu.money = 321;
			// The status and the menu are both saved to slot 1 before the reload. The reloaded
			// hero has a new PlayerStatus, and level 4 gives an hpMax of 160.
			status.Save(1);
			Menu.Save(1);
			Open("ChangeScene");
			Run("wait 3");
			PlayerStatus loaded = Hero.GetComponent<PlayerStatus>();
			Assert.NotSame(status, loaded);
			Assert.Equal(4, loaded.status.lv);
			Assert.Equal(12, loaded.status.meisei);
			Assert.Equal(160, loaded.hpMax);
			GUI_Menu.Bag slot = Menu.bag_item[5];
			Assert.Equal((2006, 1, Item_Data.Equipment_Type.Right_Hand, GUI_Menu.AddItemEffect.Fire), (slot.item_id, slot.item_amount, slot.equipmentType, slot.addItemEffect));
			Assert.Equal(321, Menu.money);
		}

		[Fact]
		public void PickupsStackAndAFullBagRefuses()
		{
			Play();
			// Two pickups of 1001 stack to 3 in slot 0, while the two 2006 pickups take slots 1
			// and 2 separately.
			Assert.True(Menu.Pickup_Item(new Item_Obj { item_id = 1001, item_amount = 2 }));
			Assert.True(Menu.Pickup_Item(new Item_Obj { item_id = 1001, item_amount = 1 }));
			Assert.Equal(3, Menu.bag_item[0].item_amount);
			Assert.True(Menu.Pickup_Item(new Item_Obj { item_id = 2006, item_amount = 1 }));
			Assert.True(Menu.Pickup_Item(new Item_Obj { item_id = 2006, item_amount = 1 }));
			Assert.Equal(2006, Menu.bag_item[2].item_id);
			for (int i = 3; i < 48; i++) { Menu.bag_item[i].item_id = 1002; }
			// With all 48 slots taken, a new 2007 is refused, but 1001 is still accepted because
			// it stacks on slot 0.
			Assert.False(Menu.Pickup_Item(new Item_Obj { item_id = 2007, item_amount = 1 }));
			Assert.True(Menu.Pickup_Item(new Item_Obj { item_id = 1001, item_amount = 1 }));
		}

		[Fact]
		public void OnlyTheSpawnPointNamedByBasyoPlacesTheHero()
		{
			// Basyo West places the only hero at (-40, 0, 0).
			Play(basyo: "West");
			Assert.Equal(new Vector3(-40, 0, 0), Hero.transform.position);
			Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
		}
	}
}
