/*
 * Writes save slots into PlayerPrefs with Slot, opens the SelectSave, CharacterCreation, Kamisibai
 * and ChangeScene scenes, and drives them with clicks, keys and waits. The checks read window text
 * from Show, where an empty string marks a hidden window. They also read the PlayerPrefs keys left
 * after saving or deleting, and the scene the engine has moved to.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TitleScreensTests : World
	{
		/// <summary>
		/// Writes the keys of save slot n: the enabled flag, the class index, the gender as "True"
		/// or "False", the level, the name and the scene.
		/// </summary>
		static void Slot(int n, int select, bool woman, int lv, string name, string scene, string enabled = "True")
		{
			PlayerPrefs.SetString("Enable Load[" + n + "]", enabled);
			PlayerPrefs.SetInt("pSelect[" + n + "]", select);
			PlayerPrefs.SetString("Woman[" + n + "]", woman ? "True" : "False");
			PlayerPrefs.SetInt("pLv[" + n + "]", lv);
			PlayerPrefs.SetString("pName[" + n + "]", name);
			PlayerPrefs.SetString("SceneName[" + n + "]", scene);
		}

		[Fact]
		public void SavedSlotsShowTheirHeroAndADeleteAsksFirst()
		{
			Slot(1, 4, true, 12, "Wizard", "_map_start");
			Slot(2, 9, false, 3, "DeathKnight", "_map_47");
			Slot(3, 0, false, 5, "Warrior", "_map_start", "true");
			Open("SelectSave");
			// Slot 1, a woman with class 4, shows WOMAN_WIZ. Slot 2, a man with class 9, shows
			// MAN_DK with its level and name.
			Assert.Contains("StartButton1 [iGUIImage] image=WOMAN_WIZ", Show("StartButton1"));
			Assert.Contains("image=MAN_DK", Show("StartButton2"));
			Assert.Contains("\"LEVEL:3 DeathKnight\"", Show("Label2"));
			// Only the exact string "True" marks a saved slot.
			Assert.DoesNotContain("LEVEL", Show("Label3"));
			Assert.Equal("", Show("DelButton3"));
			// Delete opens the AskDel question, and NG closes it. OK removes the slot's keys,
			// which then read back as the default "none", and the screen stays on SelectSave with
			// slot 2's delete button hidden.
			Run("click DelButton2");
			Assert.NotEqual("", Show("AskDel"));
			Run("click NGButton");
			Assert.Equal("", Show("AskDel"));
			Run("click DelButton2", "click OKButton");
			Assert.Equal("SelectSave", Engine.sceneName);
			Assert.Equal("none", PlayerPrefs.GetString("Enable Load[2]", "none"));
			Assert.Equal("none", PlayerPrefs.GetString("pName[2]", "none"));
			Assert.Equal("", Show("DelButton2"));
			Assert.NotEqual("", Show("DelButton1"));
		}

		[Fact]
		public void OkDeletesOnlyWhileTheQuestionIsShown()
		{
			Slot(2, 9, false, 3, "DeathKnight", "_map_47");
			Open("SelectSave");
			// An OK after NG has closed the question leaves the slot in place.
			Run("click DelButton2", "click NGButton", "click OKButton");
			Assert.Equal("True", PlayerPrefs.GetString("Enable Load[2]"));
			Run("click DelButton2", "click OKButton");
			Assert.Equal("none", PlayerPrefs.GetString("Enable Load[2]", "none"));
		}

		[Fact]
		public void JapaneseLabelsSayLevelInJapanese()
		{
			PlayerPrefs.SetInt("Lang", 1);
			Slot(1, 4, true, 12, "Wizard", "_map_start");
			Open("SelectSave");
			Assert.Contains("\"レベル12 Wizard\"", Show("Label1"));
		}

		[Fact]
		public void StartingASavedSlotGoesToItsSceneThroughTheSceneChange()
		{
			Slot(2, 9, false, 3, "DeathKnight", "_map_47");
			Open("SelectSave");
			// The scene changes between 0.2 and 0.4 s. By then indexRootNo is 2, Basyo[2] is Bind,
			// and LoadScene is the slot's map.
			Run("click StartButton2", "wait 0.2");
			Assert.Equal("SelectSave", Engine.sceneName);
			Run("wait 0.2");
			Assert.Equal("ChangeScene", Engine.sceneName);
			Assert.Equal(2, PlayerPrefs.GetInt("indexRootNo"));
			Assert.Equal("Bind", PlayerPrefs.GetString("Basyo[2]"));
			Assert.Equal("_map_47", PlayerPrefs.GetString("LoadScene"));
		}

		[Fact]
		public void EscapeOrBackLeavesForTheTitle()
		{
			Open("SelectSave");
			Run("key Escape");
			Assert.Equal("TitleScene", Engine.sceneName);
			Open("SelectSave");
			Run("click Back");
			Assert.Equal("TitleScene", Engine.sceneName);
			// No object tagged Finish remains after the return to the title.
			Assert.Null(GameObject.FindWithTag("Finish"));
		}

		[Fact]
		public void CreationStepsThroughTheClassesAndWritesTheSlot()
		{
			// The new character is written to slot 3. Creation starts on Warrior, and one step
			// back shows DeathKnight, which is locked, so OK writes nothing.
			PlayerPrefs.SetInt("indexRootNo", 3);
			Open("CharacterCreation");
			Assert.Contains("\"Warrior\"", Show("DefName"));
			Run("click ButtonBef");
			Assert.Contains("\"DeathKnight\"", Show("DefName"));
			// Locked unless unlocked, and only classes 0, 2 and 6 are always free.
			Assert.NotEqual("", Show("LockClass"));
			Run("click ButtonOK");
			Assert.Equal("none", PlayerPrefs.GetString("pName[3]", "none"));
			// Three steps forward reach Cleric, which is free. Choosing Woman shows hero[2] with
			// its Woman child and hides hero[0].
			Run("click ButtonAft", "click ButtonAft", "click ButtonAft");
			Assert.Contains("\"Cleric\"", Show("DefName"));
			Assert.Equal("", Show("LockClass"));
			Run("click Woman");
			var preview = GameObject.FindWithTag("Player").GetComponent<SelectCharacter>();
			Assert.True(preview.hero[2].activeSelf && preview.hero[2].transform.FindChild("Woman").gameObject.activeSelf);
			Assert.False(preview.hero[0].activeSelf);
			// OK saves the name, class 2, the gender, the start map and a Fuction[3][2] of 80 to
			// slot 3, then moves to Kamisibai.
			Run("click ButtonOK", "wait 0.2");
			Assert.Equal("Kamisibai", Engine.sceneName);
			Assert.Equal("Cleric", PlayerPrefs.GetString("pName[3]"));
			Assert.Equal(2, PlayerPrefs.GetInt("pSelect[3]"));
			Assert.Equal("True", PlayerPrefs.GetString("Woman[3]"));
			Assert.Equal("_map_start", PlayerPrefs.GetString("LoadScene"));
			Assert.Equal(80, PlayerPrefs.GetInt("Fuction[3][2]"));
		}

		[Fact]
		public void CreationLeavesByBackOrEscape()
		{
			Open("CharacterCreation");
			// Escape returns to SelectSave, but the Back button goes to the title.
			Run("key Escape");
			Assert.Equal("SelectSave", Engine.sceneName);
			Open("CharacterCreation");
			Run("click Back");
			Assert.Equal("TitleScene", Engine.sceneName);
		}

		[Fact]
		public void PrologueTurnsItsPagesThenTheSceneChangeLoads()
		{
			// A Player-tagged object kept across loads is gone within a second of the prologue
			// opening.
			var leftover = new GameObject("Hero") { tag = "Player" };
			Object.DontDestroyOnLoad(leftover);
			Open("Kamisibai");
			Run("wait 1");
			Assert.Null(GameObject.FindWithTag("Player"));
			Run("wait 0.6");
			// By 1.6 s the first page shows and the White overlay is hidden. Each BackG tap turns
			// a page.
			Assert.Contains("Elran,Vioc,Asgard", Show("CommentStr"));
			Assert.Equal("", Show("White"));
			Run("click BackG");
			Assert.Contains("image=item_Img[2]", Show("image2"));
			Assert.StartsWith("CommentStr [iGUILabel] \"Elran\\n", Show("CommentStr"));
			Run("click BackG", "click BackG", "click BackG", "click BackG", "wait 30.1");
			// After four more taps and 30.1 s the scene is still Kamisibai, and it moves to
			// ChangeScene 0.6 s later.
			Assert.Equal("Kamisibai", Engine.sceneName);
			Run("wait 0.6");
			Assert.Equal("ChangeScene", Engine.sceneName);
		}

		[Fact]
		public void ATapDuringTheOpeningFadeEndsItAndTheMusicStarts()
		{
			Open("Kamisibai");
			// A tap at 0.5 s ends the white fade at once, starts the BGM source and shows the
			// first page.
			Run("wait 0.5", "click BackG", "wait 0.1");
			Assert.Equal("", Show("White"));
			Assert.True(GameObject.Find("BGM").GetComponent<AudioSource>().isPlaying);
			Assert.Contains("Elran,Vioc,Asgard", Show("CommentStr"));
		}

		[Fact]
		public void LoadingTipShowsAndTheImageSteps()
		{
			PlayerPrefs.SetInt("Lang", 1);
			Open("ChangeScene");
			var image = GameObject.Find("image1").GetComponent<iGUI.iGUIImage>();
			// With Lang 1, the tip holds at least one hiragana, katakana or kanji character.
			Assert.Matches("Tips \\[iGUILabel\\] \".*[ぁ-んァ-ン一-龥].*\"", Show("Tips"));
			Run("wait 0.3");
			// The loading image steps right by 0.04, from 0.908 at 0.3 s to 0.948 at 0.55 s.
			Assert.Equal(0.908f, image.positionAndSize.x, 3);
			Run("wait 0.25");
			Assert.Equal(0.948f, image.positionAndSize.x, 3);
		}
	}
}
