/*
 * Checks the field gimmicks of one map, plus the zones that cover whole maps, by moving or tapping
 * the hero and then reading PlayerPrefs, scene names, positions and component flags. Of, Status
 * and Spawn look their objects up again on every call, so they always read the current scene after
 * a load.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The field scripts of _map_2 (and the scene-wide zones of _map_3, 4, 6, 7), reached by moving the hero.
	public class GimmickTests : World
	{
		static T Of<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

		static PlayerStatus Status { get { return Hero.GetComponent<PlayerStatus>(); } }

		static SpawnPointHero Spawn { get { return GameObject.FindWithTag("SpawnHero").GetComponent<SpawnPointHero>(); } }

		[Fact]
		public void TheNorthExitSavesTheSlotAndLandsAtTheNextMapsNorthSpawn()
		{
			Play(scene: "_map_2");
			// A pet and its accessory are spawned so the test can check that both follow the hero
			// through the exit.
			Spawn.SpawnPet(0, 100, 0);
			Spawn.SpawnPetAcs(0);
			Run("go ExitNorth", "wait 0.5");
			// The north exit saves the spawn side, facing, light, world timer flag and HP of slot
			// 1 before the scene changes.
			Assert.Equal("North", PlayerPrefs.GetString("Basyo[1]"));
			Assert.Equal(0f, PlayerPrefs.GetFloat("Hougaku[1]", -1));
			Assert.Equal(0.7f, PlayerPrefs.GetFloat("DirectionalLight[1]", 0), 1);
			Assert.Equal(0, PlayerPrefs.GetInt("timerWorldFlg[1]", -1));
			Assert.Equal(100, PlayerPrefs.GetInt("pHP[1]", 0));
			Run("wait 3");
			Assert.Equal("_map_1", Engine.sceneName);
			Assert.Equal(new Vector3(0, 0, 40), Hero.transform.position);
			// The pet lands exactly on the hero, and the accessory lands within 0.5 of the hero.
			Assert.Equal(Hero.transform.position, GameObject.FindWithTag("Pet").transform.position);
			Assert.True(Vector3.Distance(Hero.transform.position, GameObject.FindWithTag("PetAcs").transform.position) < 0.5f);
		}

		[Fact]
		public void TheHousesDoorIsSavedAndFoundAgainInALanguageWithADecimalComma()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// de-DE writes decimals with a comma, while the stored position "12.5,0,-3" uses a dot
			// and separates its parts with commas. The culture is restored in finally so that
			// later tests run unaffected.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try {
				PlayerPrefs.SetString("OutHouseFlg[1]", "True");
				PlayerPrefs.SetString("OutHousePos[1]", "12.5,0,-3");
				Play(scene: "_map_2");
				Run("go ExitNorth", "wait 3.5");
				Assert.Equal(new Vector3(12.5f, 0, -3), Hero.transform.position);
				Menu.quest_item[2].item_id = 6001;
				Menu.quest_item[2].item_amount = 1;
				GameObject.FindWithTag("iGUI").GetComponent<iGUICode_BreemVillage>().AskLockpick(2, "_map_30");
				Menu.askLockpickDisp = true;
				Run("wait 0.1", "click LockpickOk", "wait 4");
				// The door position is written back with y 1 and still uses a dot for the decimal.
				Assert.Equal("12.5,1,-3", PlayerPrefs.GetString("OutHousePos[1]"));
			} finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void TheArenaExitKeepsTheSpawnSide()
		{
			Play(scene: "_map_2", basyo: "West");
			Run("go ExitArena", "wait 3.5");
			Assert.Equal("West", PlayerPrefs.GetString("Basyo[1]"));
			Assert.Equal("_map_1", Engine.sceneName);
			Assert.Equal(new Vector3(-40, 0, 0), Hero.transform.position);
		}

		[Fact]
		public void ThePassGateWantsThePassAndTakesTheWholeStack()
		{
			Play(scene: "_map_2");
			Run("go PassGate", "wait 0.5");
			// Without the pass no "Using" comment appears.
			Assert.DoesNotContain("Using", Show("CommentStr"));
			Menu.bag_item[3].item_id = 4001;
			Menu.bag_item[3].item_amount = 2;
			// Going to SpawnBind and back makes the hero enter the gate trigger again, now holding
			// the pass.
			Run("go SpawnBind", "go PassGate");
			Assert.Contains("Using the Pass", Show("CommentStr"));
			// The whole stack of two passes is taken, not just one.
			Assert.Equal(0, Menu.bag_item[3].item_amount);
			Run("click CommentClose", "wait 3.5");
			Assert.Equal("_map_1", Engine.sceneName);
			Assert.Equal(Vector3.zero, Hero.transform.position);
		}

		[Fact]
		public void KeysAreLookedForInTheQuestListFirstAndTheFreeGateWantsNone()
		{
			Hold("Quest", 0, 4001);
			Hold("Bag", 0, 4001);
			Play(scene: "_map_2");
			Run("go PassGate");
			// Quest slot 0 is emptied while the same item in the bag stays, so the quest list is
			// used first.
			Assert.Equal(0, Menu.quest_item[0].item_id);
			Assert.Equal(4001, Menu.bag_item[0].item_id);
			Run("click CommentClose", "wait 3.5");
			Run("load _map_2", "go FreeGate", "wait 3.5");
			Assert.Equal("_map_1", Engine.sceneName);
			// The FreeGate changes scene and leaves the bag item in place.
			Assert.Equal(4001, Menu.bag_item[0].item_id);
		}

		[Fact]
		public void WarpsMoveTheHeroAndTheKeyedOneSpendsOneKeyAndStartsItsSpawner()
		{
			Hold("Quest", 0, 6006, 2);
			Play(scene: "_map_2");
			Spawn.SpawnPet(4, 100, 0);
			Spawn.SpawnPet(1, 100, 0);
			Run("wait 0.1", "go Warp");
			Assert.Equal(new Vector3(-20, 0, -20), Hero.transform.position);
			Assert.Equal(Hero.transform.position, GameObject.Find("PetGaw(Clone)").transform.position);
			// PetGaw arrives with the hero and PetTaunt stays behind; the plain Warp does not
			// touch the two keys.
			Assert.NotEqual(Hero.transform.position, GameObject.Find("PetTaunt(Clone)").transform.position);
			Assert.Equal(2, Menu.quest_item[0].item_amount);
			Run("go ArenaGate");
			Assert.Equal(new Vector3(-25, 0, -25), Hero.transform.position);
			// The ArenaGate spends one of the two keys.
			Assert.Equal(1, Menu.quest_item[0].item_amount);
			Assert.Contains("Using the Charm", Show("CommentStr"));
			Run("click CommentClose", "wait 0.5");
			Assert.NotNull(GameObject.Find("Bandit(Clone)"));
		}

		[Fact]
		public void TheLockpickOpensTheDoorOnceAndTheBellWakesItsSpawner()
		{
			Hold("Quest", 0, 6001, 2);
			Play(scene: "_map_2");
			Collider passage = Of<ItemCheckDoor>("LockedDoor").cld;
			// The passage collider stays off until the door is opened with the lockpick.
			Assert.False(passage.enabled);
			Run("go LockedDoor", "wait 1");
			Assert.True(passage.enabled);
			Assert.Contains("Using the Lockpick", Show("CommentStr"));
			Assert.Equal(1, Menu.quest_item[0].item_amount);
			Assert.False(Of<Spawner>("BellSpawner").enabled);
			Menu.quest_item[1].item_id = 6005;
			Menu.quest_item[1].item_amount = 1;
			Run("click CommentClose", "wait 0.5");
			Assert.True(Of<Spawner>("BellSpawner").enabled);
			Assert.Equal(0, Menu.quest_item[1].item_id);
			// The bell item is used up and BellSpawner is enabled; the lockpick count stays at 1,
			// so the door does not take a second one.
			Assert.Equal(1, Menu.quest_item[0].item_amount);
			Assert.NotNull(GameObject.Find("Ghost(Clone)"));
		}

		[Fact]
		public void FameWakesItsSpawnerAndThePaidOnesStayOff()
		{
			Play(scene: "_map_2");
			Run("wait 1");
			Assert.False(Of<Spawner>("FameSpawner").enabled);
			Assert.False(Of<Spawner>("ShopSpawner").enabled);
			Assert.False(Of<KakinZone>("PaidZone").cld.enabled);
			// Setting meisei to 10 enables FameSpawner within half a second.
			Status.status.meisei = 10;
			Run("wait 0.5");
			Assert.True(Of<Spawner>("FameSpawner").enabled);
			Run("wait 5");
			// A sum of 0 means play set neither purchase flag.
			Assert.Equal(0, PlayerPrefs.GetInt("KakinShop", 0) + PlayerPrefs.GetInt("KakinZone", 0));
			Assert.False(Of<Spawner>("ShopSpawner").enabled);
		}

		[Fact]
		public void APurchaseFlagWouldOpenThePaidSpawnerAndZone()
		{
			PlayerPrefs.SetInt("KakinShop", 1);
			PlayerPrefs.SetInt("KakinZone", 1);
			Play(scene: "_map_2");
			Assert.True(Of<Spawner>("ShopSpawner").enabled);
			Assert.True(Of<KakinZone>("PaidZone").cld.enabled);
		}

		[Fact]
		public void WalkingIntoTheGateSwingsBothWingsOpen()
		{
			Play(scene: "_map_2");
			Run("go WingGate", "wait 1.2");
			foreach (string wing in new[] { "WingLeft", "WingRight" }) {
				Assert.False(Of<HingeScript>(wing).closed);
				// Both wings open to 90 degrees, compared to one decimal place.
				Assert.Equal(90f, GameObject.Find(wing).transform.eulerAngles.y, 1);
			}
		}

		[Fact]
		public void StayingAtTheShrineRevealsItsTreasureAndTheFogLifts()
		{
			Play(scene: "_map_2");
			GameObject treasure = Of<TimePop>("TreasureShrine").render;
			Run("go TreasureShrine", "wait 2.8");
			// The treasure is still hidden at 2.8 s and shown by 3.2 s.
			Assert.False(treasure.activeSelf);
			Run("wait 0.4");
			Assert.True(treasure.activeSelf);
			Assert.Contains("A treasure appears at the shrine", Show("CommentStr"));
			Run("click CommentClose", "go Fog", "wait 3.2");
			// The Fog object is removed after 3.2 seconds in it.
			Assert.Null(GameObject.Find("Fog"));
			Assert.Contains("The fog lifts", Show("CommentStr"));
		}

		[Fact]
		public void TheDebuffZoneKeepsDefenceDownAndDrainsHpButNotFromADisguisedHero()
		{
			Play(scene: "_map_3");
			Assert.True(Status.defDebuffTimer > 0f);
			Assert.Equal(4, Status.statusCal.def);
			int hp = Status.statusCal.hp;
			Run("wait 3.1");
			// Defence is held at 4 while the debuff timer runs, and HP drops by 2 over 3.1 s.
			Assert.Equal(hp - 2, Status.statusCal.hp);
			Hero.GetComponent<AnimationManager>().zombie = new GameObject("Disguise");
			Hero.GetComponent<HeroController>().zombieTimer = 10;
			Run("wait 4");
			// With a disguise object and a running zombieTimer, four more seconds in the zone cost
			// no HP.
			Assert.Equal(hp - 2, Status.statusCal.hp);
		}

		[Fact]
		public void TheHomeZoneMakesItselfTheBindPoint()
		{
			Play(scene: "_map_4", basyo: "North");
			Run("wait 3.5");
			// Although the hero arrived at the North spawn, the home zone rewrites BindScene and
			// Basyo to itself.
			Assert.Equal("_map_4", PlayerPrefs.GetString("BindScene[1]"));
			Assert.Equal("Bind", PlayerPrefs.GetString("Basyo[1]"));
		}

		[Fact]
		public void TheNightZoneDimsTheLightButNotBelowAFloorForClassesWithoutLight()
		{
			Play(scene: "_map_6");
			// The default class is dimmed to 0.1, while class 1 stops at 0.3.
			Assert.Equal(0.1f, Hero.GetComponent<HeroController>().lightPower, 2);
			Run("load SelectSave");
			Play(select: 1, scene: "_map_6");
			Assert.Equal(0.3f, Hero.GetComponent<HeroController>().lightPower, 2);
		}

		[Fact]
		public void TheTurningZoneTurnsTheViewEveryFifteenSeconds()
		{
			Play(scene: "_map_7");
			MouseOrbit orbit = Camera.main.GetComponent<MouseOrbit>();
			float x = orbit.x;
			Run("wait 10");
			Assert.Equal(x, orbit.x);
			Run("wait 5");
			// No turn by 10 s, then +90 at 15 s and +180 at 30 s.
			Assert.Equal(x + 90, orbit.x);
			Run("wait 15");
			Assert.Equal(x + 180, orbit.x);
		}

		[Fact]
		public void TheGhostGateLetsGhostsAndDisguisedHeroesThroughOnly()
		{
			Play(scene: "_map_2");
			// The ghost walks through to the far side; the bandit stops at the gate.
			float ghost = 0, bandit = 0;
			// Thirty samples 0.2 s apart track the furthest x each walker reaches.
			for (int i = 0; i < 30; i++) {
				Run("wait 0.2");
				ghost = System.Math.Max(ghost, GameObject.Find("Ghost").transform.position.x);
				bandit = System.Math.Max(bandit, GameObject.Find("Bandit").transform.position.x);
			}
			Assert.True(ghost > 13);
			// The bandit is expected to stop between x 8 and 9, short of where the ghost gets to.
			Assert.InRange(bandit, 8, 9);
			Collider gate = Of<Collider>("GhostGate");
			Assert.True(Physics.GetIgnoreCollision(gate, Of<Collider>("Ghost")));
			Assert.False(Physics.GetIgnoreCollision(gate, Of<Collider>("Bandit")));
			Run("go GhostGate");
			// The plain hero still collides with the gate.
			Assert.False(Physics.GetIgnoreCollision(gate, Hero.GetComponent<Collider>()));
			var disguise = new GameObject("Disguise");
			disguise.AddComponent<EnemyStatus>().enemyNameEng = "Ghost";
			Hero.GetComponent<AnimationManager>().zombie = disguise;
			Hero.GetComponent<HeroController>().zombieTimer = 10;
			Run("go SpawnBind", "go GhostGate");
			// A disguise whose EnemyStatus is named Ghost, with zombieTimer running, makes the
			// gate ignore the hero on the next entry.
			Assert.True(Physics.GetIgnoreCollision(gate, Hero.GetComponent<Collider>()));
		}

		[Fact]
		public void TheTargetedChestOpensOnceHealsSpeedsUpAndTakesTheKey()
		{
			Hold("Quest", 0, 6002);
			// HP starts at 50 and the chest heal brings it to 80.
			PlayerPrefs.SetInt("pHP[1]", 50);
			Play(scene: "_map_2");
			Run("go Chest", "wait 1");
			// Walking up alone does not open the chest; the tap does.
			Assert.NotNull(GameObject.Find("Chest"));
			Run("tap Chest", "wait 0.2");
			Assert.Null(GameObject.Find("Chest"));
			Assert.NotNull(GameObject.Find("ChestEffect(Clone)"));
			// The chest drops item 1002, raises the speed buff above 19 s and clears the key from
			// quest slot 0.
			Assert.Equal(1002, Of<Item_Obj>("Item(Clone)").item_id);
			Assert.Equal(80, Status.statusCal.hp);
			Assert.True(Status.moveSpeedBuffTimer > 19f);
			Assert.Equal(0, Menu.quest_item[0].item_id);
		}
	}
}
