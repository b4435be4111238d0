/*
 * Checks the HUD windows: skills, book, quest pages, world map, buffs, settings, comments, prison,
 * lockpick and death. Each test starts slot 1 through the local Start, opens windows with Run
 * clicks, and reads labels with Text, positions with X and the HUD script through Hud. These
 * helpers look their objects up by name on every call.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class HudWindowsTests : World
	{
		// Slot 1 in a map, with no war about to begin.
		void Start(string scene = "_map_1")
		{
			// WarTime is set to 0 before Play.
			PlayerPrefs.SetInt("WarTime", 0);
			Play(scene: scene);
		}

		static string Text(string name) { return GameObject.Find(name).GetComponent<iGUI.iGUIElement>().label.text; }

		static float X(string name) { return GameObject.Find(name).GetComponent<iGUI.iGUIElement>().positionAndSize.x; }

		static iGUICode_BreemVillage Hud { get { return GameObject.FindWithTag("iGUI").GetComponent<iGUICode_BreemVillage>(); } }

		[Fact]
		public void TheSkillWindowSpendsPointsPutsASkillOnAHotkeyAndResets()
		{
			PlayerPrefs.SetInt("pLv[1]", 3);
			Start();
			Run("click MenuOn", "wait 0.5");
			// Koko is shown when the menu opens and hidden once a skill has been placed.
			Assert.NotEqual("", Show("Koko"));
			Run("click SkillS");
			// Skills that can be learned are drawn at opacity 1 and locked ones at 0.5.
			Assert.Contains("Skill1No1 [iGUIImage] image=skill_1001 opacity=1", Show("Skill1No1"));
			Assert.Contains("Skill2No3 [iGUIImage] image=skill_3002 opacity=0.5", Show("Skill2No3"));
			Assert.Equal("Points ：3", Text("SkillLeft"));
			for (int i = 0; i < 3; i++) { Run("click Skill1No1", "click SkillSelectionPoint"); }
			// Three points go into skill 1001: Points goes from 3 to 0, SkillPointA1 reads 4 and
			// the saved point count is 3.
			Assert.Equal(("Points ：0", "4", 3), (Text("SkillLeft"), Text("SkillPointA1"), PlayerPrefs.GetInt("Skill_Point[1][1001]")));
			// The point button is hidden once no points are left.
			Assert.Equal("", Show("SkillSelectionPoint"));
			Run("click Skill1No1", "click SkillSelectionAccept");
			Assert.Contains("image=skill_1001", Show("SkillTopItem1"));
			Run("key Escape", "click MenuOn", "wait 0.5");
			Assert.Equal("", Show("Koko"));
			// A potion on the second hotkey stays in the bag.
			Menu.Pickup_Item(new Item_Obj { item_id = 1001, item_amount = 3 });
			Menu.bag_item[0].linkIndex = 1;
			Menu.hotKeySlot[0].hotKeyslot[1].linkIndex = 0;
			Menu.hotKeySlot[0].hotKeyslot[1].isItem = true;
			Run("click SkillS", "click SkillReset", "wait 0.1");
			// The reset clears tree A's points and hotkey 0's skill, and starts a wait of 1800.
			Assert.Equal((0, 0, 1800), (Menu.skill_point_A[0].point, Menu.hotKeySlot[0].hotKeyslot[0].item_id, PlayerPrefs.GetInt("SkillResetTime[1]")));
			// The potion linked to hotkey 1 is not removed from the bag by the reset.
			Assert.Equal((1001, 3), (Menu.bag_item[0].item_id, Menu.bag_item[0].item_amount));
			Assert.Equal(0, PlayerPrefs.GetInt("Skill_Point[1][1001]"));
			Run("click CommentClose", "click MenuOn", "click SkillS", "click SkillReset");
			// The reset button is hidden while the wait runs.
			Assert.Equal("", Show("SkillReset"));
		}

		[Fact]
		public void ATierOpensAtNinePointsATreeAndTheResetWaitsItsTime()
		{
			PlayerPrefs.SetInt("pLv[1]", 40);
			PlayerPrefs.SetInt("SkillResetTime[1]", 15);
			Start();
			Menu.skill_point_A[0].point = 9;
			Menu.skill_point_B[0].point = 8;
			Run("click MenuOn", "click SkillS");
			// Nine points in tree A open its second tier, but not the third; eight in tree B keep
			// B's second tier closed.
			Assert.Contains("opacity=1", Show("Skill2No1"));
			Assert.Contains("opacity=0.5", Show("Skill3No1"));
			Assert.Contains("opacity=0.5", Show("Skill2No2"));
			Assert.Equal("", Show("SkillReset"));
			Menu.skill_point_A[0].point = 19;
			Run("click Skill1No1", "click SkillSelectionPoint");
			// With 19 points already in tree A, adding one leaves it at 19.
			Assert.Equal(19, Menu.skill_point_A[0].point);
			Run("key Escape", "wait 15", "click MenuOn", "click SkillS");
			// The reset wait was 15, so after fifteen seconds the reset button shows again.
			Assert.NotEqual("", Show("SkillReset"));
		}

		[Fact]
		public void TheBookShowsTheReadPagesAndTheirText()
		{
			PlayerPrefs.SetString("Book[10003]", "True");
			PlayerPrefs.SetString("Book[10010]", "True");
			Start();
			Run("click MenuOn", "click BookS");
			// Only pages stored as read are listed, each line ending with a newline.
			Assert.Equal("BookNo3 [iGUIImage] image=item_10003 opacity=1\nBookNo10 [iGUIImage] image=item_10010 opacity=1\n", Show("BookNo"));
			Run("click BookNo3");
			Assert.Equal("Book Page 3\nPage 3 of the library book.", Text("BookComment"));
		}

		[Fact]
		public void QuestItemsPageMoveShowTheirPlaceAndDrop()
		{
			Start("_map_12");
			Menu.quest_item[0].item_id = 6003;
			Menu.quest_item[30].item_id = 6001;
			Run("click MenuOn", "click QuestS");
			Assert.Equal("", Show("QuestL"));
			Run("click QuestNo1");
			Assert.Equal("Letter\nA letter for the village head.", Text("QuestComment"));
			Run("click QuestMapAll");
			Assert.Equal((0.47f, 0.12f), (X("MapQuest"), X("MapMe")));
			Run("key Escape", "click QuestR");
			Assert.Contains("QuestNo7 [iGUIImage] image=item_6001", Show("QuestNo"));
			Run("click QuestNo7", "click QuestBlank3", "click QuestBlank10");
			// Quest slots on page two count from 24, so QuestNo7 is index 30, QuestBlank3 is 26
			// and QuestBlank10 is 33. After the clicks the item sits at 33 and both 30 and 26 are
			// empty.
			Assert.Equal((0, 0, 6001), (Menu.quest_item[30].item_id, Menu.quest_item[26].item_id, Menu.quest_item[33].item_id));
			Assert.Equal("", Show("QuestMapAll"));
			Run("click QuestNo10", "click QuestDrop");
			Assert.Equal(0, Menu.quest_item[33].item_id);
			Assert.Equal(6001, GameObject.Find("Item(Clone)").GetComponent<Item_Obj>().item_id);
			Assert.Equal("", Show("QuestR"));
		}

		[Fact]
		public void APageHoldsTwentyFourQuestItems()
		{
			Start();
			for (int i = 0; i < 25; i++) { Menu.quest_item[i].item_id = 6001 + i % 6; }
			Run("click MenuOn", "click QuestS");
			// Show ends every line with a newline, so the count of split parts minus one is the
			// number of shown items; 25 items give 24 on the first page.
			Assert.Equal(24, Show("QuestNo").Split('\n').Length - 1);
			Run("click QuestR");
			Assert.Equal("QuestNo1 [iGUIImage] image=item_6001 opacity=1\n", Show("QuestNo"));
		}

		[Fact]
		public void TheLastQuestPageOpensAndOnlyTheKeptPagesAreSaved()
		{
			Start();
			// Items at indices 0, 24, …, 480 fill the first slot of 21 pages, so twenty QuestR
			// clicks reach the last page.
			for (int i = 0; i <= 480; i += 24) { Menu.quest_item[i].item_id = 6001; }
			Run("click MenuOn", "click QuestS");
			for (int page = 1; page <= 20; page++) { Run("click QuestR"); }
			Assert.Equal(("QuestNo1 [iGUIImage] image=item_6001 opacity=1\n", ""), (Show("QuestNo"), Show("QuestR")));
			Assert.Empty(Engine.errors);
			Menu.Save(1);
			// Saving keeps index 480 and writes no key for 504, so GetInt returns the default of
			// -2.
			Assert.Equal((6001, -2), (PlayerPrefs.GetInt("Quest_Item_ID[1][480]", -2), PlayerPrefs.GetInt("Quest_Item_ID[1][504]", -2)));
		}

		[Fact]
		public void TappingABuffsIconEndsItsStats()
		{
			Start();
			PlayerStatus status = Hero.GetComponent<PlayerStatus>();
			int atk = status.statusCal.atk;
			Hero.GetComponent<HeroController>().GetCastID(2001);
			Run("wait 1.5");
			Assert.True(status.statusCal.atk > atk);
			Run("click Buff1", "wait 0.1");
			// Tapping the buff icon puts atk back to its earlier value and sets atkBuffTimer to 0.
			Assert.Equal((atk, 0f), (status.statusCal.atk, status.atkBuffTimer));
		}

		[Fact]
		public void TheWorldMapMarksHereTheWarAndNamesAnAreaInTheLanguage()
		{
			PlayerPrefs.SetString("WarScene", "_map_21");
			PlayerPrefs.SetInt("Lang", 1);
			Start("_map_12");
			Run("click MenuOn", "click MapS");
			// The hero's marker and the war marker are placed by the current map and WarScene; the
			// quest marker is hidden.
			Assert.Equal((0.12f, 0.21f), (X("MapMe"), X("MapWar")));
			Assert.Equal("", Show("MapQuest"));
			Run("click MapAllNo12");
			// With Lang at 1 the area comment is given in Japanese.
			Assert.Equal("ネヴァミの池（北）", Text("MapAllComment"));
			Run("click MapBack");
			Assert.Equal("", Show("MapAllArea"));
			Assert.True(Camera.main.enabled);
		}

		[Fact]
		public void SettingsSetTheVolumesAndTheViewAndLeaveSaved()
		{
			Start();
			Run("click MenuOn", "click SettingS", "click MusicVolume5", "click SoundVolume2", "click FarLevel3");
			Assert.Equal((0.8f, 0.2f), (GameObject.FindWithTag("Music").GetComponent<AudioSource>().volume, GameObject.FindWithTag("Music").GetComponent<SoundManager>().volume));
			// Music button 5 gives a volume of 0.8, sound button 2 gives 0.2, and FarLevel3 sets a
			// field of view of 74, which is also saved.
			Assert.Equal((74f, 74f), (Camera.main.fieldOfView, PlayerPrefs.GetFloat("Camera", 0)));
			Assert.Equal(0f, Time.timeScale);
			Run("click SettingClose");
			Assert.Equal(1f, Time.timeScale);
			Run("click MenuOn", "click SettingS", "click SettingExit");
			Assert.True(Engine.quitRequested);
			// Exit only requests a quit. The saved levels are one below the buttons pressed: 5
			// becomes 4 and 2 becomes 1.
			Assert.Equal((4, 1), (PlayerPrefs.GetInt("music"), PlayerPrefs.GetInt("sound")));
			Run("click SettingTitle", "wait 0.1");
			Assert.Equal("TitleScene", Engine.sceneName);
		}

		[Fact]
		public void AScriptsCommentOpensTheCommentWindowAndPauses()
		{
			Start();
			Menu.quest_item[0].item_id = 6003;
			Menu.quest_item[0].item_amount = 1;
			Menu.DoQuestItem(6003);
			Run("wait 0.1");
			Assert.Contains("\"Using the Letter\"", Show("CommentStr"));
			Assert.Equal(0f, Time.timeScale);
			Run("click CommentWinBk");
			Assert.Equal("", Show("CommentWin "));
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void PrisonAndLockpickAskThenGoOrLowerTheRelation()
		{
			Start();
			// No guard or door in this code raises these windows: the test sets their flags.
			Menu.fuction[3] = 25;
			Hud.AskPrison(3);
			Menu.prisonStr = "Go to jail?";
			Menu.askPrisonDisp = true;
			Run("wait 0.1", "click PrisonNg");
			// Refusing prison lowers the relation by 10: 25 becomes 15, and 7 becomes 0.
			Assert.Equal((15, 1f), (Menu.fuction[3], Time.timeScale));
			Menu.fuction[3] = 7;
			Menu.askPrisonDisp = true;
			Run("wait 0.1");
			Assert.Contains("\"Go to jail?\"", Show("PrisonStr"));
			Run("click PrisonNg");
			Assert.Equal(0, Menu.fuction[3]);
			Assert.Equal("", Show("PrisonWin"));
			Menu.quest_item[2].item_id = 6001;
			Menu.quest_item[2].item_amount = 2;
			Hud.AskLockpick(2, "_map_30");
			Menu.askLockpickDisp = true;
			Run("wait 0.1", "click LockpickNg", "wait 0.1");
			// Refusing the lockpick closes the window and keeps both picks.
			Assert.Equal(("", 2), (Show("LockpickWin"), Menu.quest_item[2].item_amount));
			Menu.askLockpickDisp = true;
			Run("wait 0.1", "click LockpickOk", "wait 4");
			// Accepting the lockpick spends one, loads _map_30 and records _map_1 as OutHouse with
			// the flag False.
			Assert.Equal(("_map_30", "_map_1", "False"), (Engine.sceneName, PlayerPrefs.GetString("OutHouse[1]"), PlayerPrefs.GetString("OutHouseFlg[1]")));
			Assert.Equal(1, Menu.quest_item[2].item_amount);
			Hud.AskPrison(3);
			Menu.askPrisonDisp = true;
			Run("wait 0.1", "click PrisonOk", "wait 4");
			// Accepting prison loads _map_49 and makes it the bind scene.
			Assert.Equal(("_map_49", "_map_49"), (Engine.sceneName, PlayerPrefs.GetString("BindScene[1]")));
		}

		[Fact]
		public void AtNoHpTheHeroDiesAndRisesOrLeavesForTheTitle()
		{
			PlayerPrefs.SetString("WarScene", "_map_21");
			Start();
			Run("click MenuOn", "click BagS");
			Hero.GetComponent<PlayerStatus>().statusCal.hp = 0;
			Run("wait 0.1");
			Assert.Contains("DeadWin [iGUIPanel]", Show("DeadWin"));
			// Dying closes the open Bag, resets WarTime to 0 and sets WarScene to "none".
			Assert.Equal("", Show("Bag "));
			Assert.Equal((0, "none"), (PlayerPrefs.GetInt("WarTime"), PlayerPrefs.GetString("WarScene")));
			Run("click DeadOk");
			// DeadOk brings HP back to 100 and unpauses.
			Assert.Equal((100, 1f), (Hero.GetComponent<PlayerStatus>().statusCal.hp, Time.timeScale));
			Assert.Equal("", Show("DeadWin"));
			Hero.GetComponent<PlayerStatus>().statusCal.hp = 0;
			Run("wait 0.1", "click DeadNg", "wait 0.1");
			Assert.Equal("TitleScene", Engine.sceneName);
			// DeadNg goes to the title and leaves 0 saved as pHP.
			Assert.Equal(0, PlayerPrefs.GetInt("pHP[1]", -1));
		}
	}
}
