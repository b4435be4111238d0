/*
 * Plays a running game through its menus, save slot, scene changes and HUD. Each test sets
 * PlayerPrefs, enters a scene with Play or Open, drives it with Run commands and then checks scene
 * names, saved keys and UI state. Several tests repeat a random pick in a bounded loop until the
 * last entry of a list turns up. If a pick can never reach the final index, the loop runs out and
 * the test fails instead of passing by chance.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class FieldTests : World
	{
		[Fact]
		public void ANewGameReachesTheStartMapWithItsHero()
		{
			Open("SelectSave");
			// Starts a new game in slot 1 and picks Woman, which the test later checks through the
			// active BodyW child.
			Run("click StartButton1", "wait 0.4", "click ButtonAft", "click ButtonAft", "click Woman", "click ButtonOK", "wait 0.2");
			Assert.Equal("Kamisibai", Engine.sceneName);
			// Six BackG clicks step through Kamisibai before ChangeScene takes over and loads the
			// start map.
			Run("wait 1.6", "click BackG", "click BackG", "click BackG", "click BackG", "click BackG", "click BackG", "wait 0.6");
			Assert.Equal("ChangeScene", Engine.sceneName);
			Run("wait 4");
			Assert.Equal("_map_start", Engine.sceneName);
			Assert.Equal("CLRHero(Clone)", Hero.name);
			Assert.True(Hero.transform.FindChild("BodyW").gameObject.activeSelf);
			Assert.Equal(Vector3.zero, Hero.transform.position);
			Assert.Equal("iGUI (iGUICode_BreemVillage)", Commands.Get("ChangeScene.ChangeScene.iGUIScript"));
			Assert.False(GameObject.FindWithTag("MinimapCamera").GetComponent<Camera>().enabled);
			Assert.Null(GameObject.Find("Title"));
		}

		[Fact]
		public void TheSlotIsSavedAndComesBackAtItsSpawnPoint()
		{
			Hold("Bag", 0, 1001, 3);
			PlayerPrefs.SetInt("Money", 700);
			PlayerPrefs.SetInt("WarTime", 100);
			PlayerPrefs.SetInt("SkillResetTime[1]", 60);
			Play();
			Hero.GetComponent<PlayerStatus>().status.exp = 42;
			Run("wait 13.5");
			// The war clock and the skill-reset wait tick every 15 s.
			Assert.Equal(115, PlayerPrefs.GetInt("WarTime"));
			Assert.Equal(45, PlayerPrefs.GetInt("SkillResetTime[1]"));
			// At 13.5 s one tick has already happened (WarTime 100 to 115, skill-reset wait 60 to
			// 45), but the save notice only appears by 23.3 s, and it stores the exp of 42 set on
			// the hero.
			Assert.Equal("", Show("Saved"));
			Run("wait 9.8");
			Assert.NotEqual("", Show("Saved"));
			Assert.Equal(42f, PlayerPrefs.GetFloat("pExp[1]", 0));
			Run("load SelectSave");
			// The slot list on SelectSave shows the level and name read back from the save.
			Assert.Contains("\"LEVEL:1 Hero\"", Show("Label1"));
			// Setting Basyo to North before reloading puts the hero at the north spawn point, (0,
			// 0, 40).
			PlayerPrefs.SetString("Basyo[1]", "North");
			Open("ChangeScene");
			Run("wait 3");
			Assert.Equal(new Vector3(0, 0, 40), Hero.transform.position);
			Assert.Equal(42f, Hero.GetComponent<PlayerStatus>().status.exp);
			Assert.Equal(3, Menu.bag_item[0].item_amount);
			Assert.Equal(700, Menu.money);
		}

		[Fact]
		public void EnteringTheWarSceneStartsTheWar()
		{
			PlayerPrefs.SetString("WarScene", "_map_21");
			PlayerPrefs.SetInt("WarTime", 100);
			Play(scene: "_map_21");
			Run("wait 2");
			Assert.Contains("war", Show("CommentStr"));
			Assert.NotNull(GameObject.Find("_map_war"));
			// Entering the war scene opens its comment and pauses time, so Escape is needed before
			// the clock check.
			Assert.Equal(0f, Time.timeScale);
			// In the war the war clock stops.
			Run("key Escape", "wait 15");
			Assert.Equal(100, PlayerPrefs.GetInt("WarTime"));
			// Either boss area may be added, the last of the list too.
			var change = GameObject.Find("ChangeScene").GetComponent<global::ChangeScene>();
			// Up to 600 tries of StartWarEvent, stepping once after each, to see the second boss
			// area added at least once.
			for (int i = 0; i < 600 && GameObject.Find("_map_war_boss2") == null; i++) {
				change.Invoke("StartWarEvent", 0);
				Engine.Step();
			}
			Assert.NotNull(GameObject.Find("_map_war_boss2"));
			// When the war clock is full, any war target may be drawn, the last too.
			var hud = GameObject.FindWithTag("iGUI").GetComponent<iGUICode_BreemVillage>();
			for (int i = 0; i < 60 && PlayerPrefs.GetString("WarScene") != "_map_22"; i++) {
				// WarTime is reset to 1200 before every call so that each SaveWar sees a full
				// clock and draws a target again.
				PlayerPrefs.SetInt("WarTime", 1200);
				hud.SaveWar();
			}
			Assert.Equal("_map_22", PlayerPrefs.GetString("WarScene"));
		}

		[Fact]
		public void EventAreasFollowTheTimeOfDayAndHelpersTurnUp()
		{
			Play(scene: "_map_20");
			var change = GameObject.Find("ChangeScene").GetComponent<global::ChangeScene>();
			var night = new GameSetting.RandomEventZone { zoneName = "_map_event_night", eventTime = GameSetting.EventTime.Night };
			// Both entries are the night zone, so the outcome depends only on lightPower and not
			// on which entry is picked.
			GameSetting.Instance.randomEventZone = new[] { night, night };
			// At lightPower 0.7 the night zone is not added; at 0.2 it is.
			Hero.GetComponent<HeroController>().lightPower = 0.7f;
			change.Invoke("StartRandomEvent", 0);
			Run("wait 0.1");
			Assert.Null(GameObject.Find("_map_event_night"));
			Hero.GetComponent<HeroController>().lightPower = 0.2f;
			change.Invoke("StartRandomEvent", 0);
			Run("wait 0.1");
			Assert.NotNull(GameObject.Find("_map_event_night"));
			change.Invoke("StartHelperEvent", 0);
			Run("wait 0.1");
			Assert.NotNull(GameObject.Find("Helper(Clone)"));
			// Any zone or helper of the lists may turn up, the last ones too.
			GameSetting.Instance.randomEventZone = new[] { night, new GameSetting.RandomEventZone { zoneName = "_map_event_any" } };
			change.helpers = new[] { change.helpers[0], Engine.NewPrefab("Helper2") };
			for (int i = 0; i < 60 && (GameObject.Find("_map_event_any") == null || GameObject.Find("Helper2(Clone)") == null); i++) {
				change.Invoke("StartRandomEvent", 0);
				change.Invoke("StartHelperEvent", 0);
				Engine.Step();
			}
			Assert.NotNull(GameObject.Find("_map_event_any"));
			Assert.NotNull(GameObject.Find("Helper2(Clone)"));
		}

		[Fact]
		public void TheHudShowsTheHeroTheMapAndTheTime()
		{
			PlayerPrefs.SetInt("music", 5);
			Play();
			Assert.Contains("\"Lv. 1\\nHero\"", Show("NameLabel"));
			Assert.Equal(100f, GameObject.Find("HpGage").GetComponent<iGUI.iGUIProgressBar>().value);
			Assert.Contains("image=TexDay", Show("Daytime"));
			Assert.Equal("Area 1", GameObject.Find("MapLabel").GetComponent<iGUI.iGUILabel>().label.text);
			// A stored music level of 5 gives an AudioSource volume of 1.
			Assert.Equal(1f, GameObject.FindWithTag("Music").GetComponent<AudioSource>().volume);
			Run("down CameraR", "wait 1");
			// The compass image turns to minus the camera's yaw, compared to two decimal places.
			Assert.Equal(-Camera.main.transform.eulerAngles.y, GameObject.Find("Hougaku").GetComponent<iGUI.iGUIImage>().rotation, 2);
		}

		[Fact]
		public void TheMenuOpensOneWindowAtATimeAndPauses()
		{
			Play();
			Run("click MenuOn", "wait 0.5", "click BagS");
			Assert.Contains("Bag [iGUIPanel]", Show("Bag"));
			Assert.Equal(0f, Time.timeScale);
			Run("click MenuOn", "click SkillS");
			// While Bag is open, a second menu window does not open.
			Assert.DoesNotContain("Skill [iGUIPanel]", Show("Skill"));
			Run("key Escape");
			Assert.DoesNotContain("Bag [iGUIPanel]", Show("Bag"));
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void TheViewTurnsAndTheMinimapZooms()
		{
			Play();
			Run("down CameraL", "wait 1");
			// Holding CameraL for one second turns the orbit x to 90.
			Assert.Equal(90f, Camera.main.GetComponent<MouseOrbit>().x);
			Run("click MapOn");
			Assert.False(Camera.main.enabled);
			Camera mini = GameObject.FindWithTag("MinimapCamera2").GetComponent<Camera>();
			Run("click MapPlus");
			Assert.Equal(10f, mini.orthographicSize);
			for (int i = 0; i < 8; i++) { Run("click MapMinus"); }
			// One MapPlus gives a size of 10; eight MapMinus clicks end at 45, and the value is
			// also saved under Minimap.
			Assert.Equal(45f, mini.orthographicSize);
			Assert.Equal(45f, PlayerPrefs.GetFloat("Minimap", 0));
			Run("click MapOff");
			Assert.True(Camera.main.enabled);
		}

		[Fact]
		public void LeavingByTheHudKeepsTheHero()
		{
			Play();
			GameObject hero = Hero;
			GameObject.FindWithTag("iGUI").GetComponent<iGUICode_BreemVillage>().ChangeScene("_map_20");
			Run("wait 4");
			Assert.Equal("_map_20", Engine.sceneName);
			Assert.Equal("_map_20", PlayerPrefs.GetString("LoadScene"));
			// Leaving through the HUD keeps the same hero object, and only one Player-tagged
			// object exists afterwards.
			Assert.Same(hero, Hero);
			Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
		}
	}
}
