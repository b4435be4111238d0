/*
 * Each test seeds save slot 1 in PlayerPrefs, starts the field through Play, then drives the hero
 * and the windows with Run command strings. It reads the results back from Menu, PlayerPrefs,
 * scene objects and the text Show prints for a window. Start writes every key before calling Play,
 * because the tests that change a value after Play also have to write the matching Menu field.
 * Meet walks to a named NPC, taps it and waits one second, after which the tests read its window.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The service NPCs of the field (Field.Npcs.cs), each met as a player does: walk up, tap, wait.
	public class NpcServicesTests : World
	{
		/// <summary>
		/// Writes the relation Fuction[1][2] as 80, the money and the bag entries from bag slot 0
		/// upward, then starts play. The values 69 and 40 keep the shop shut, as
		/// BelowSeventyTheNpcGrumblesOrSaysNothing shows.
		/// </summary>
		void Start(int money, params (int id, int amount)[] bag)
		{
			PlayerPrefs.SetInt("Fuction[1][2]", 80);
			PlayerPrefs.SetInt("Money", money);
			for (int i = 0; i < bag.Length; i++) {
				PlayerPrefs.SetInt("Bag_Item_ID[1][" + i + "]", bag[i].id);
				PlayerPrefs.SetInt("Bag_Item_Amount[1][" + i + "]", bag[i].amount);
				// Ids whose thousands digit is 2 get equip type 3, and all others get 0. For
				// example, 2006 / 1000 is 2, giving 3, while 1001 / 1000 is 1, giving 0.
				PlayerPrefs.SetInt("Bag_Equip_Type[1][" + i + "]", bag[i].id / 1000 == 2 ? 3 : 0);
			}
			Play();
		}

		void Meet(string npc) { Run("go " + npc, "tap " + npc, "wait 1"); }

		[Fact]
		public void TheShopSellsAndBuys()
		{
			// Hot key 0 links to bag slot 0, which holds 1001, so selling that stack must clear
			// the hot key as well.
			PlayerPrefs.SetInt("HotKey_Item_ID[1][0]", 1001);
			PlayerPrefs.SetInt("HotKey_Link_Index[1][0]", 0);
			PlayerPrefs.SetString("HotKey_Is_Item[1][0]", "True");
			Start(90, (1001, 1));
			Meet("ShopNpc");
			// The open shop pauses the game, and closing it restores a time scale of 1.
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("Shop2 [iGUIImage] image=item_2006", Show("Shop2"));
			Run("click Shop2");
			Assert.Contains("Bronze Sword  Buy:30", Show("ShopComment"));
			Run("click ShopSelectionBuy", "click ShopItem1");
			Assert.Contains("Healing Potion  Sell:5", Show("ShopComment"));
			Run("click ShopItemSelectionSell");
			// The money starts at 90, drops by 30 for the Bronze Sword and gains 5 for the Healing
			// Potion, giving 65. The sale empties bag slot 0, and the sword lands in slot 1.
			Assert.Equal(65, Menu.money);
			Assert.Equal(0, Menu.bag_item[0].item_id);
			Assert.Equal(0, Menu.hotKeySlot[0].hotKeyslot[0].item_id);
			Assert.Equal(2006, Menu.bag_item[1].item_id);
			Assert.Contains("\"65\"", Show("ShopCoinNumber"));
			Run("click ShopCloseButton");
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void TheWarehouseKeepsItemsOverAReload()
		{
			Start(0, (1001, 3), (2006, 1));
			Meet("SoukoNpc");
			// Each SoukoTo moves one unit of the selected bag item. Two moves of 1001 leave 2 in
			// warehouse slot 1 and 1 in the bag, and then 2006 goes to slot 2.
			Run("click SoukoItem1", "click SoukoTo", "click SoukoItem1", "click SoukoTo", "click SoukoItem2", "click SoukoTo");
			Assert.Contains("Souko1 [iGUIImage] image=item_1001", Show("Souko1"));
			Assert.Contains("\"2\"", Show("SoukoAmount1"));
			// BagTo takes 2006 back into bag slot 1, and the sword is stored again before leaving,
			// so after the reload it must still show in the warehouse.
			Run("click Souko2", "click BagTo");
			Assert.Equal(2006, Menu.bag_item[1].item_id);
			Run("click SoukoItem2", "click SoukoTo", "key Escape", "go SpawnBind", "wait 25");
			// The warehouse and bag below are read after the ChangeScene reload, not from the
			// state left in memory.
			Open("ChangeScene");
			Run("wait 3");
			Assert.Equal(new[] { 1001, 2006, 0 }, Menu.souko_item.Take(3).Select(s => s.item_id));
			Assert.Equal(1, Menu.bag_item[0].item_amount);
		}

		[Fact]
		public void CraftingTurnsMaterialsIntoItems()
		{
			Start(0, (1001, 3), (5004, 2));
			Meet("SoukoNpc");
			Run("click SoukoItem2");
			// Selecting material 5004 opens the recipe. Item 1001, which the bag holds, is drawn
			// at full opacity, and item 1003, which the bag lacks, at half.
			Assert.Contains("SozaiA1 [iGUIImage] image=item_1001 opacity=1", Show("SozaiA1"));
			Assert.Contains("SozaiC2 [iGUIImage] image=item_1003 opacity=0.5", Show("SozaiC2"));
			Run("click SozaiC1", "click ItemMake");
			// Making uses one 1001 (3 down to 2) and one 5004 (2 down to 1). The made 1002 goes to
			// the first empty slot, slot 2, and the make window then closes.
			Assert.Equal(new[] { 2, 1, 1 }, Menu.bag_item.Take(3).Select(s => s.item_amount));
			Assert.Equal(1002, Menu.bag_item[2].item_id);
			Assert.DoesNotContain("SoukoMake [", Show("SoukoMake"));
		}

		[Fact]
		public void TheHomePointIsSetOnlyByOk()
		{
			// Play runs before the relation is set here, so both the key and Menu.fuction[2] are
			// written.
			Play(scene: "_map_5", basyo: "North");
			PlayerPrefs.SetInt("Fuction[1][2]", 80);
			Menu.fuction[2] = 80;
			Meet("BindNpc");
			Assert.Contains("home point", Show("BindStr"));
			// Refusing unpauses the game and leaves BindScene[1] unset.
			Run("click BindNg");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("", PlayerPrefs.GetString("BindScene[1]"));
			Run("wait 4");
			Meet("BindNpc");
			Run("click BindOk");
			// OK stores the current scene and sets Basyo[1] to Bind.
			Assert.Equal("_map_5", PlayerPrefs.GetString("BindScene[1]"));
			Assert.Equal("Bind", PlayerPrefs.GetString("Basyo[1]"));
		}

		[Fact]
		public void AMercenaryIsHiredAndDismissed()
		{
			Start(0);
			Meet("YouheiNpc");
			Assert.Contains("Helper Cost:8 per 1Monster", Show("YouheiOk2"));
			// The second offer costs 8 per monster. The short wait lets the pet appear before it
			// is looked up by its Pet tag.
			Run("click YouheiOk2", "wait 0.1");
			GameObject pet = GameObject.FindWithTag("Pet");
			Assert.Equal(NpcYouhei.PetTokusei.Hojo, pet.GetComponent<PetController>().Goei);
			Assert.Equal(8, pet.GetComponent<PetController>().cost);
			Assert.Equal((Hero.transform.position.x, Hero.transform.position.z), (pet.transform.position.x, pet.transform.position.z));
			Assert.Contains("dismissed", Show("CommentStr"));
			Run("click RemoveYouhei");
			Assert.Null(GameObject.FindWithTag("Pet"));
		}

		[Fact]
		public void ACarrierTakesTheFareAndGoes()
		{
			Start(60);
			Meet("HakobiUrlNpc");
			Assert.Contains("The home page", Show("HakobiStr"));
			// Accepting the link NPC writes an open line to the output, removes HakobiUrlNpc and
			// leaves a HakobiYes object in its place.
			Run("click HakobiOk");
			Assert.Contains("[open https://example.com/]", output);
			Assert.Null(GameObject.Find("HakobiUrlNpc"));
			Assert.NotNull(GameObject.Find("HakobiYes(Clone)"));
			Meet("HakobiNpc");
			Assert.Contains("Area 20?\\n\\nPrice : 50", Show("HakobiStr"));
			Run("click HakobiOk", "wait 4");
			// The fare to area 20 is 50, so 60 leaves 10, and four seconds later the scene is
			// _map_20.
			Assert.Equal(10, Menu.money);
			Assert.Equal("_map_20", Engine.sceneName);
		}

		[Fact]
		public void ACarrierWithoutTheFareCanOnlyBeRefused()
		{
			Start(40);
			Meet("HakobiNpc");
			// With 40 against a fare of 50, the OK button is not shown. Refusing swaps the NPC for
			// a HakobiNo object and takes no money.
			Assert.DoesNotContain("HakobiOk [", Show("HakobiOk"));
			Run("click HakobiNg");
			Assert.Null(GameObject.Find("HakobiNpc"));
			Assert.NotNull(GameObject.Find("HakobiNo(Clone)"));
			Assert.Equal(40, Menu.money);
			Assert.Equal(1f, Time.timeScale);
		}

		// ---------- rules ----------

		[Theory]
		[InlineData(69, "What do you want?")]
		[InlineData(40, "")]
		public void BelowSeventyTheNpcGrumblesOrSaysNothing(int relation, string said)
		{
			Start(100);
			// At 69 the NPC grumbles in the comment window. At 40 no comment window is shown, so
			// the expected text is empty.
			PlayerPrefs.SetInt("Fuction[1][2]", relation);
			Menu.fuction[2] = relation;
			Meet("ShopNpc");
			Assert.DoesNotContain("Shop [", Show("Shop"));
			Assert.Equal(said, Show("CommentWin") == "" ? "" : Menu.commentStr);
		}

		[Fact]
		public void BuyingNeedsTheMoneyAndAQuestItemGoesToTheQuestList()
		{
			Start(60);
			Meet("ShopNpc");
			// Shop3 costs more than the 60 held, so that buy changes nothing. Shop4 costs 50,
			// leaving 10, and its item 6001 goes to the quest list as the shop closes.
			Run("click Shop3", "click ShopSelectionBuy");
			Assert.Equal(60, Menu.money);
			Assert.Equal(0, Menu.bag_item[0].item_id);
			Run("click Shop4", "click ShopSelectionBuy");
			Assert.Equal(10, Menu.money);
			Assert.Contains("image=item_6001", Show("QuestNo1"));
			Assert.DoesNotContain("Shop [", Show("Shop"));
		}

		[Fact]
		public void OnlyIdsBelow4000GoToTheEighteenSlotsAndEquipmentDoesNotStack()
		{
			// Warehouse slots 2 to 17 hold 3002, which leaves only slots 0 and 1 of the 18 free.
			for (int i = 2; i < 18; i++) { PlayerPrefs.SetInt("Souko_Item_ID[" + i + "]", 3002); }
			Start(0, (4001, 1), (5004, 1), (2006, 1), (2006, 1), (3001, 1));
			Meet("SoukoNpc");
			Run("click SoukoItem1");
			// Item 4001 offers neither storing nor making, while 5004 shows the make button.
			Assert.DoesNotContain("SoukoTo [", Show("SoukoTo"));
			Assert.DoesNotContain("SoukoMake [", Show("SoukoMake"));
			Run("click SoukoItem2");
			Assert.Contains("SoukoMake [", Show("SoukoMake"));
			Run("key Escape", "click SoukoItem3", "click SoukoTo", "click SoukoItem4", "click SoukoTo", "click SoukoItem5", "click SoukoTo");
			// The two 2006 swords take the two free slots separately instead of stacking.
			Assert.Equal(new[] { 2006, 2006 }, Menu.souko_item.Take(2).Select(s => s.item_id));
			// The window shows 18 slots: with all taken, the item stays in the bag.
			Assert.Equal(3001, Menu.bag_item[4].item_id);
		}

		[Fact]
		public void AFullBagDropsTheMadeItemAtTheHero()
		{
			// Bag slots 2 to 47 are filled. With slots 0 and 1 holding the materials, all 48 are
			// taken, and crafting leaves 1 of each material, so no slot is freed.
			for (int i = 2; i < 48; i++) { PlayerPrefs.SetInt("Bag_Item_ID[1][" + i + "]", 3002); }
			Start(0, (1001, 2), (5004, 2));
			Meet("SoukoNpc");
			Run("click SoukoItem2", "click SozaiC1", "click ItemMake");
			// The made 1002 is dropped as the only Item_Obj in the world, within 5 units of the
			// hero.
			Item_Obj made = Engine.AllObjects().Select(g => g.GetComponent<Item_Obj>()).Single(i => i != null);
			Assert.Equal(1002, made.item_id);
			Assert.True(Vector3.Distance(Hero.transform.position, made.transform.position) < 5);
		}
	}
}
