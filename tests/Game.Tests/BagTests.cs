/*
 * Drives the game's bag and hotkey menus end to end. Each test seeds save slot 1 through
 * PlayerPrefs, then starts the game with OpenBag or Play, and every pref it needs is set before
 * that call. It then feeds pick-ups and scripted click, key, tap, go and wait commands. It checks
 * the shown elements' text dump, label texts and the game's own fields. Element names count from 1
 * while the game's arrays count from 0: BagItem1 is bag_item[0], SItem1 is hotKeyslot[0] and
 * EquipItem3 is slotEquipment_item[2].
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BagTests : World
	{
		// Slot 1 in the start map wearing the bronze sword, with these pick-ups, and the bag open.
		void OpenBag(params int[] idAmount)
		{
			PlayerPrefs.SetInt("WarTime", 0);
			PlayerPrefs.SetInt("pHP[1]", 50);
			PlayerPrefs.SetInt("Equip_Item_ID[1][2]", 2006);
			PlayerPrefs.SetInt("Equip_Type[1][2]", (int)Item_Data.Equipment_Type.Right_Hand);
			Play();
			// The arguments are id, amount pairs, so an odd count indexes past the end on its last
			// pair.
			for (int i = 0; i < idAmount.Length; i += 2) { Menu.Pickup_Item(new Item_Obj { item_id = idAmount[i], item_amount = idAmount[i + 1] }); }
			Run("click MenuOn", "wait 0.5", "click BagS");
		}

		/// <summary>
		/// Elements are child objects named after the screen's fields and handlers, so the name
		/// finds the element whose label this reads.
		/// </summary>
		static string Text(string name) { return GameObject.Find(name).GetComponent<iGUI.iGUIElement>().label.text; }

		[Fact]
		public void TheBagShowsItemsDetailsAndStatsAndMovesAnItem()
		{
			PlayerPrefs.SetInt("Money", 120);
			PlayerPrefs.SetInt("pMeisei[1]", 7);
			OpenBag(1001, 3, 2007, 1, 2008, 1);
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("BagItem1 [iGUIImage] image=item_1001", Show("BagItem"));
			Assert.Equal(("3", "120", "7"), (Text("BagItemAmount1"), Text("BagCoinNumber"), Text("BagMeisei")));
			// The stats follow the equipped weapon: attack is 10 with none, 15 with the bronze
			// sword and 20 with the iron sword, as the other tests show.
			Assert.Equal(("15", "5", "5", "12", "4.5", "5"), (Text("SummaryAttack"), Text("SummaryDefend"), Text("SummarySpeed"), Text("SummaryHit"), Text("MoveSpeed"), Text("Critical")));
			Menu.bag_item[1].addItemEffect = GUI_Menu.AddItemEffect.Fire;
			Run("click BagBlank5", "click BagItem2");
			Assert.Equal("Iron Sword@  Sell:40\nA sharp sword.", Text("Comment"));
			// Hovering the iron sword shows its gain over the worn bronze sword in red: 20 - 15 =
			// +5. The 2008 item below shows a loss of 2 in cyan.
			Assert.Equal(("+5", Color.red), (Text("SummaryAttackSa"), GameObject.Find("SummaryAttackSa").GetComponent<iGUI.iGUILabel>().color));
			Run("click BagItem3");
			Assert.Equal(("-2", Color.cyan), (Text("SummaryAttackSa"), GameObject.Find("SummaryAttackSa").GetComponent<iGUI.iGUILabel>().color));
			// The potion is put on the first hotkey, then moved to the tenth slot; the hotkey's
			// link follows it to index 9.
			Run("click BagItem1", "click ItemEquip", "click BagItem1", "click BagBlank10");
			Assert.Contains("BagItem10 [iGUIImage] image=item_1001", Show("BagItem10"));
			// The trailing space keeps the BagItem10 line, which the prefix also matches, from
			// counting as BagItem1.
			Assert.DoesNotContain("BagItem1 ", Show("BagItem1"));
			Assert.Equal(9, Menu.hotKeySlot[0].hotKeyslot[0].linkIndex);
			Assert.Contains("BagTopItemAmount1 [iGUILabel] \"3\"", Show("BagTop"));
		}

		[Fact]
		public void EquippingSwapsThePieceAndTheStatsAndUnequippingPutsItBack()
		{
			OpenBag(2007, 1);
			Run("click BagItem1", "click ItemEquip");
			Assert.Contains("image=item_2007", Show("EquipItem3"));
			Assert.Contains("BagItem1 [iGUIImage] image=item_2006", Show("BagItem1"));
			Assert.Equal("20", Text("SummaryAttack"));
			Run("click EquipItem3", "click EquipSelectionEquip");
			// An empty dump means no EquipItem element is shown after the only piece is taken off.
			Assert.Equal("", Show("EquipItem"));
			Assert.Contains("BagItem2 [iGUIImage] image=item_2007", Show("BagItem2"));
			Assert.Equal("10", Text("SummaryAttack"));
		}

		[Fact]
		public void APotionOnAHotkeyHealsThenWaitsItsRecast()
		{
			OpenBag(1001, 3);
			Run("click BagItem1", "click ItemEquip", "key Escape", "click SItem1");
			// The hero starts at pHP 50, and one potion brings it to 80.
			Assert.Equal(80, Hero.GetComponent<PlayerStatus>().statusCal.hp);
			Run("wait 0.1");
			Assert.Equal("2", Text("SItemAmount1"));
			Assert.NotEqual("", Show("KItem1"));
			// The recast runs 60 seconds (see the next test). After 0.1 + 59 = 59.1 seconds the
			// second click is refused, and after 1.5 more, 60.6 seconds, the third one heals.
			Run("click SItem1", "wait 59");
			Assert.Equal(80, Hero.GetComponent<PlayerStatus>().statusCal.hp);
			Run("wait 1.5", "click SItem1");
			Assert.Equal(100, Hero.GetComponent<PlayerStatus>().statusCal.hp);
		}

		[Fact]
		public void TheLastPotionOnAHotkeyEmptiesItAndStillStartsItsRecast()
		{
			OpenBag(1001, 1);
			Run("click BagItem1", "click ItemEquip", "key Escape", "click SItem1", "wait 0.1");
			// The used-up stack clears the hotkey's item id yet leaves the slot's recast at 60,
			// and no handler may have logged an error.
			Assert.Equal((80, 60f, 0), (Hero.GetComponent<PlayerStatus>().statusCal.hp, Menu.bag_item[0].recastTimer, Menu.hotKeySlot[0].hotKeyslot[0].item_id));
			Assert.Empty(Engine.errors);
		}

		// A creature of the Alf faction in front of the hero.
		static EnemyStatus Creature()
		{
			// Placed at x = 3 and tagged Enemy, with 100 hp and no defence, so any hit lowers hp.
			var creature = new GameObject("Creature") { tag = "Enemy" };
			creature.transform.position = new Vector3(3, 0, 0);
			EnemyStatus status = creature.AddComponent<EnemyStatus>();
			status.fuction = EnemyStatus.Fuction.Alf;
			status.status = new EnemyStatus.Attribute { hp = 100, def = 0 };
			creature.AddComponent<EnemyController>();
			return status;
		}

		[Fact]
		public void AnAttackSkillOnAHotkeyAsksBeforeHittingAFriendAndTargetsTheNearest()
		{
			PlayerPrefs.SetInt("HotKey_Item_ID[1][1]", 1001);
			PlayerPrefs.SetInt("HotKey_Link_Index[1][1]", 0);
			PlayerPrefs.SetInt("HotKey_Type_Skill[1][1]", (int)GUI_Menu.TypeSkillHover.Attack);
			OpenBag();
			Run("key Escape");
			EnemyStatus creature = Creature();
			// With this faction value of 50 the hotkey asks first and pauses the game; with 0,
			// below, it attacks without asking.
			Menu.fuction[(int)EnemyStatus.Fuction.Alf] = 50;
			Run("tap Creature", "click SItem2");
			Assert.Contains("AskWin [iGUIPanel]", Show("AskWin"));
			Assert.Equal(0f, Time.timeScale);
			Run("click AskOk", "click SItem2", "wait 1.2");
			Assert.True(creature.status.hp < 100);
			// Clearing the target makes the next hotkey click choose one itself, which must be the
			// nearest creature.
			Hero.GetComponent<HeroController>().target = null;
			Menu.fuction[(int)EnemyStatus.Fuction.Alf] = 0;
			Run("click SItem2");
			Assert.Same(creature.gameObject, Hero.GetComponent<HeroController>().target);
		}

		[Fact]
		public void AnAttackSkillOutOfRangeWalksUntilTheTargetIsInRangeAbove()
		{
			PlayerPrefs.SetInt("HotKey_Item_ID[1][0]", 1001);
			PlayerPrefs.SetInt("HotKey_Type_Skill[1][0]", (int)GUI_Menu.TypeSkillHover.Attack);
			OpenBag();
			Run("key Escape", "tap Deer", "click SItem1", "wait 8", "click SItem1", "wait 1.5");
			Assert.True(Hero.GetComponent<PlayerSkill>().activeSkillAttack[0].recastTimer > 0);
		}

		[Fact]
		public void ADroppedItemLiesAtTheHeroAndCanBePickedUpAgain()
		{
			OpenBag(1001, 3);
			Run("click BagItem1", "click ItemDrop");
			Assert.Equal("2", Text("BagItemAmount1"));
			Item_Obj dropped = GameObject.Find("Item(Clone)").GetComponent<Item_Obj>();
			Assert.Equal((1001, 1), (dropped.item_id, dropped.item_amount));
			// The dropped single lies apart from the stack of 2, so picking it up brings slot 1
			// back to 3.
			Run("key Escape", "wait 1.5", "go Item(Clone)");
			Assert.Null(GameObject.Find("Item(Clone)"));
			Assert.Equal(3, Menu.bag_item[0].item_amount);
		}
		// Closes the message, opens the bag again and uses the item in slot n.
		void Use(int n)
		{
			// Closing the message first matters because the previous use leaves one open.
			Run("click CommentClose", "click MenuOn", "click BagS", "click BagItem" + n, "click ItemUse", "wait 0.1");
		}

		[Fact]
		public void SpecialItemsTakeEffectWhereTheCodeAllowsThem()
		{
			PlayerPrefs.SetString("BindScene[1]", "_map_66");
			// Used-up stacks leave their slot empty, so each slot number keeps naming the same
			// item through the later Use calls. Slot 1 is used up, giving 50 exp, while slot 2 is
			// refused in the start map.
			OpenBag(3001, 1, 3114, 1, 3012, 1, 3088, 1, 3091, 1, 3097, 2, 3125, 1, 3015, 1);
			PlayerStatus status = Hero.GetComponent<PlayerStatus>();
			HeroController hero = Hero.GetComponent<HeroController>();
			Run("click BagItem1", "click ItemUse", "click BagItem2", "click ItemUse", "wait 0.1");
			Assert.Equal(50f, status.status.exp);
			Assert.Equal("This item is not use here!", Text("CommentStr"));
			// Slot 3 takes the hero to the bound scene, where slot 2 then works.
			Use(3);
			Run("wait 4");
			Assert.Equal("_map_66", Engine.sceneName);
			Use(2);
			Assert.False(Hero.transform.FindChild("BodyW").gameObject.activeSelf);
			Assert.NotNull(hero.GetZombie());
			Use(4);
			Assert.True(hero.drunkFlg);
			Use(5);
			Assert.Equal(("_map_66", "Bind"), (PlayerPrefs.GetString("BindScene[1]"), PlayerPrefs.GetString("Basyo[1]")));
			hero.lightPower = 0.3f;
			Use(6);
			// The two uses of slot 6 start from a light power set to 0.3 so the results are fixed.
			Assert.Equal(0.79f, hero.lightPower, 2);
			Use(6);
			Assert.Equal(0.01f, hero.lightPower, 2);
			Use(7);
			Assert.InRange(status.status.meisei, 2, 5);
			Use(8);
			Assert.NotNull(GameObject.FindWithTag("PetAcs"));
			// The cloak, the home stone and the whistle are kept; the rest are used up.
			Assert.Equal(new[] { 3114, 3091, 3015 }, Menu.bag_item.Where(b => b.item_id > 0).Select(b => b.item_id));
		}

		[Fact]
		public void TheCloakWornAgainLeavesThePetOneAnimatedDisguise()
		{
			Play(scene: "_map_66");
			GameObject.FindWithTag("SpawnHero").GetComponent<SpawnPointHero>().SpawnPet(4, 100, 0);
			Menu.Pickup_Item(new Item_Obj { item_id = 3114, item_amount = 1 });
			Run("click MenuOn", "wait 0.5", "click BagS", "click BagItem1", "click ItemUse", "wait 0.1");
			Use(1);
			AnimationManagerPet pet = GameObject.Find("PetGaw(Clone)").GetComponent<AnimationManagerPet>();
			Assert.Equal(2, Engine.AllObjects().Count(g => g.name == "Vampolos(Clone)"));
			Assert.Same(pet.rabbit.GetComponent<AnimationManagerEnemy>(), pet.ame);
		}

		[Fact]
		public void AFullBagKeepsThePieceOnAndATwoHandedOneTakesTheSwordSlot()
		{
			OpenBag(2015, 1);
			// Slots 2 to 48 are filled, so with 2015 in slot 1 the bag has no room left.
			for (int i = 1; i < 48; i++) { Menu.bag_item[i].item_id = 5002; Menu.bag_item[i].item_amount = 1; }
			// With the bag full, taking off the bronze sword is refused and the stats stay.
			Run("click EquipItem3", "click EquipSelectionEquip");
			Assert.Contains("image=item_2006", Show("EquipItem3"));
			Assert.Equal("15", Text("SummaryAttack"));
			Run("click BagItem1", "click ItemEquip");
			Assert.Equal((2015, 2006), (Menu.slotEquipment_item[2].item_id, Menu.bag_item[0].item_id));
			// Equipping the 2015 piece swaps it into the sword slot and sends the bronze sword to
			// the first bag slot. Attack rises to 28 and speed drops from 5 to 3.
			Assert.Equal(("28", "3"), (Text("SummaryAttack"), Text("SummarySpeed")));
		}

		[Fact]
		public void AStackUsedOrDroppedToNothingEmptiesItsSlotAndHotkey()
		{
			OpenBag(1001, 1, 1002, 1);
			Run("click BagItem1", "click ItemEquip", "click BagItem2", "click ItemEquip", "click BagItem2", "click ItemDrop");
			Assert.Equal((0, -1, 0), (Menu.bag_item[1].item_id, Menu.hotKeySlot[0].hotKeyslot[1].linkIndex, Menu.hotKeySlot[0].hotKeyslot[1].item_id));
			Run("key Escape", "click SItem1", "wait 0.1");
			Assert.Equal((0, -1, 0), (Menu.bag_item[0].item_id, Menu.hotKeySlot[0].hotKeyslot[0].linkIndex, Menu.hotKeySlot[0].hotKeyslot[0].item_id));
			Assert.Equal("", Show("SItem"));
		}

		[Fact]
		public void ThreeCrestsUnlockTheirClassAtCharacterCreation()
		{
			OpenBag(3003, 2, 3005, 1);
			Run("click BagItem1");
			// With 2 of the 3003 item, ItemUse is hidden; 3 are needed, and using them consumes
			// the whole stack.
			Assert.Equal("", Show("ItemUse"));
			Menu.bag_item[0].item_amount = 3;
			Run("click BagItem1", "click ItemUse");
			Assert.Equal(0, Menu.bag_item[0].item_id);
			Open("CharacterCreation");
			Run("click ButtonAft");
			// The first class reached is now unlocked, while the one two presses further still
			// shows its lock.
			Assert.Equal("", Show("LockClass"));
			Run("click ButtonAft", "click ButtonAft");
			Assert.NotEqual("", Show("LockClass"));
		}

		[Fact]
		public void AHotkeyIsRefusedWhileRecastingDrunkBlindOrBehindAWindow()
		{
			OpenBag(1001, 5);
			Run("click BagItem1", "click ItemEquip");
			PlayerStatus status = Hero.GetComponent<PlayerStatus>();
			HeroController hero = Hero.GetComponent<HeroController>();
			Run("click SItem1", "key Escape");
			hero.drunkTimer = 1;
			Run("wait 0.1", "click SItem1");
			hero.drunkTimer = 0;
			hero.blindTimer = 1;
			Run("wait 0.1", "click SItem1");
			// Three clicks were all refused: one with the bag still open, one while drunk and one
			// while blind, so hp stays at 50.
			Assert.Equal(50, status.statusCal.hp);
			hero.blindTimer = 0;
			Run("wait 0.1", "click SItem1", "click SItem1");
			// Of the last two clicks the first heals to 80 and the second falls inside the recast.
			Assert.Equal(80, status.statusCal.hp);
		}
	}
}
