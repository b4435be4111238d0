/*
 * Runs play sessions through the inherited World helpers. Each test seeds PlayerPrefs, starts slot
 * play in a scene, feeds text commands to Run, and then reads the outcome from Show, Menu and
 * component fields. Meet, Controller and Sign look objects up by name on every call, so they only
 * work while that object still exists in the scene. Sign returns the DropItem's QuestSignObj,
 * which the tests expect to be null whenever no quest sign shows. The relation values that Start
 * writes must be in place before Play, because the scene is loaded inside Play.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The field's talking NPCs, quest objects, creatures and the tutorial (Field.Npcs.cs).
	public class CreatureTests : World
	{
		// Titano (the villagers, the boar) 90, Vioc (the wolves) 10, as a new game of this class sets them.
		void Start(int select = 2, int villagers = 90, int wolves = 10, string scene = "_map_1")
		{
			// Both relation keys are written before Play, so they are already stored when the
			// scene loads.
			PlayerPrefs.SetInt("Fuction[1][3]", villagers);
			PlayerPrefs.SetInt("Fuction[1][8]", wolves);
			Play(select, scene);
			Run("wait 3");
		}

		/// <summary>
		/// Walks the hero to the named object and taps it, then lets half a second pass so the
		/// resulting comment can appear.
		/// </summary>
		void Meet(string npc) { Run("go " + npc, "tap " + npc, "wait 0.5"); }

		static EnemyController Controller(string name) { return GameObject.Find(name).GetComponent<EnemyController>(); }

		static GameObject Sign(string name) { return GameObject.Find(name).GetComponent<DropItem>().QuestSignObj; }

		[Fact]
		public void NpcsGreetTradeAndGive()
		{
			// Puts item 6003 into quest slot 0 before play; after the villager's exchange the same
			// slot is expected to hold 6006.
			Hold("Quest", 0, 6003);
			Start();
			Meet("Villager");
			Assert.Contains("\"Gave the Letter\\nYou got the Charm\\n\"", Show("CommentStr"));
			Assert.Equal(6006, Menu.quest_item[0].item_id);
			// Closing the window and waiting five seconds brings a second comment from the same
			// villager, and this time it is the plain greeting.
			Run("click CommentClose", "wait 5");
			Assert.Contains("\"Hello, traveller.\"", Show("CommentStr"));
			Run("click CommentClose");
			Meet("Elder");
			Assert.Contains("\"You got the Herb\\n\"", Show("CommentStr"));
			Assert.Equal(3013, Menu.bag_item[0].item_id);
			Run("click CommentClose");
			Meet("Traveller");
			// Meeting the Traveller removes it from the scene and places a PetOya clone at x -30,
			// z 10.
			Assert.Null(GameObject.Find("Traveller"));
			Vector3 pet = GameObject.Find("PetOya(Clone)").transform.position;
			Assert.Equal((-30f, 10f), (pet.x, pet.z));
		}

		[Fact]
		public void QuestSignsFollowTheTriggerItem()
		{
			Start();
			// Without the trigger item the Villager has no quest sign, while the Elder has one
			// from the start.
			Assert.Null(Sign("Villager"));
			Assert.NotNull(Sign("Elder"));
			Menu.quest_item[0].item_id = 6003;
			Menu.quest_item[0].item_amount = 1;
			// The quest slot is changed directly here, so ten seconds are allowed for the sign to
			// catch up.
			Run("wait 10");
			Assert.NotNull(Sign("Villager"));
			Meet("Villager");
			// Once the trade is done the Villager's sign is gone again.
			Assert.Null(Sign("Villager"));
		}

		[Fact]
		public void QuestObjectsTakeTheirItem()
		{
			// These keys put an item in bag slot 0 and another in quest slot 1 of save slot 1
			// before the scene loads.
			PlayerPrefs.SetInt("Bag_Item_ID[1][0]", 4007);
			PlayerPrefs.SetInt("Quest_Item_ID[1][1]", 6004);
			Start();
			Assert.NotNull(Sign("Shrine"));
			// Only walking into the Shrine is needed: the bag item is taken, the comment window
			// opens, the sign goes and the hero's target becomes the Shrine.
			Run("go Shrine", "wait 0.2");
			Assert.Contains("\"Lost the Parcel\\n\"", Show("CommentStr"));
			Assert.Contains("CommentWin [", Show("CommentWin"));
			Assert.Null(Sign("Shrine"));
			Assert.Equal(0, Menu.bag_item[0].item_id);
			Assert.Same(GameObject.Find("Shrine"), Hero.GetComponent<HeroController>().target);
			// A hero with a second collider wakes one statue, not one a collider.
			Hero.AddComponent<SphereCollider>();
			Run("click CommentClose", "go Statue", "wait 0.2");
			Assert.Equal(0, Menu.quest_item[1].item_id);
			Assert.Null(GameObject.Find("Statue"));
			// Assert.Single proves that exactly one awakened statue exists even though two hero
			// colliders touched it.
			Assert.Single(Engine.AllObjects(), g => g.name == "StatueAwake(Clone)");
		}

		[Fact]
		public void GreetingTheHorseSendsTheBullsRacingHostile()
		{
			Start(scene: "_map_5");
			// The test expects exactly two bull mobs, both starting at x -10, before the Horse is
			// greeted.
			GameObject[] bulls = GameObject.FindGameObjectsWithTag("Enemy").Where(g => g.name == "Mob_Tougyu(Clone)").ToArray();
			Assert.Equal(2, bulls.Length);
			Assert.All(bulls, b => Assert.Equal(-10f, b.transform.position.x));
			Meet("Horse");
			// Greeting sets Kaketa on the Horse's KeibaPosSetting; three seconds later both bulls
			// have the Enemy fuction and have moved past x -2.
			Assert.True(GameObject.Find("Horse").GetComponent<KeibaPosSetting>().Kaketa);
			Run("click CommentClose", "wait 3");
			Assert.All(bulls, b => Assert.Equal(EnemyStatus.Fuction.Enemy, b.GetComponent<EnemyStatus>().fuction));
			Assert.All(bulls, b => Assert.True(b.transform.position.x > -2));
		}

		[Fact]
		public void CreaturesHuntFightAndJoinIn()
		{
			Start();
			Run("go Wolf", "wait 0.2");
			Assert.Same(Hero, Controller("Wolf").target);
			Assert.True(Controller("Wolf").chaseTarget);
			// Wolf2 has no target until the chase leads the hero past it.
			Assert.Null(Controller("Wolf2").target);
			// The wolf runs after the hero past its packmate, which joins in.
			Run("go SpawnBind", "wait 4");
			Assert.Same(Hero, Controller("Wolf2").target);
			// The cat strolls up to the dog, its rival.
			Run("wait 4");
			Assert.Equal("Cat", Controller("Dog").target.name);
			Assert.Equal("Dog", Controller("Cat").target.name);
			// The boar charges though the villagers like the hero; the charmed bat turns on the boar.
			Run("go Boar", "wait 0.2");
			Assert.Same(Hero, Controller("Boar").target);
			// charmTimer is set directly, and within 0.1 s the bat is expected to have chosen the
			// boar as its target.
			Controller("Bat").charmTimer = 10;
			Run("wait 0.1");
			Assert.Equal("Boar", Controller("Bat").target.name);
		}

		[Fact]
		public void TheBoarsHitsPoisonAndTheBatsBlind()
		{
			Start();
			HeroController hero = Hero.GetComponent<HeroController>();
			Run("go Boar", "tap Boar");
			Until(() => hero.poisonTimer > 0, 20);
			// The boar goes, so that no new hit sets the poison again.
			Object.Destroy(GameObject.Find("Boar"));
			Run("wait 0.1");
			float poison = hero.poisonTimer;
			Run("click StopDoku");
			// StopDoku cuts one second off the remaining poison, with up to 0.1 s more for time
			// running on; for example a reading of 8.0 must land between 6.9 and 7.0.
			Assert.InRange(hero.poisonTimer, poison - 1.1f, poison - 1);
			Run("go Bat", "tap Bat");
			Until(() => hero.blindTimer > 0, 20);
			Run("wait 0.1");
			Assert.NotEqual("", Show("Blind"));
		}

		[Fact]
		public void MinimapSignsShowRelationAndRole()
		{
			PlayerPrefs.SetInt("Fuction[1][2]", 80);
			PlayerPrefs.SetInt("Fuction[1][11]", 50);
			Start();
			string[] shown = { "Wolf", "Dog", "Villager", "Deer", "BindNpc", "ShopNpc", "SoukoNpc", "HakobiNpc", "Elder" };
			// The first renderer among each object's children carries a material named after its
			// relation (Bad, Natural, Good, NotAttack) or its role, and the list is matched to
			// shown by position.
			Assert.Equal(new[] { "Bad", "Natural", "Good", "NotAttack", "Bind", "Shop", "Souko", "Hakobi", "Quest" },
				shown.Select(n => GameObject.Find(n).GetComponentInChildren<Renderer>().material.name));
			Menu.quest_item[0].item_id = 6003;
			Run("wait 15");
			// Holding the trigger item switches the Villager's minimap sign to Quest within
			// fifteen seconds.
			Assert.Equal("Quest", GameObject.Find("Villager").GetComponentInChildren<Renderer>().material.name);
		}

		[Fact]
		public void TheTutorialGoesOnStepByStep()
		{
			Start(scene: "_map_start");
			StarterKit kit = GameObject.FindWithTag("StarterKit").GetComponent<StarterKit>();
			// This local Sign hides the static helper of the same name: it walks to the numbered
			// StarterObj, waits for its comment and closes it.
			void Sign(int step) { Run("go StarterObj" + step, "wait 2.5", "click CommentClose"); }
			Run("go StarterObj0", "wait 0.1");
			Assert.Contains("Welcome!", Show("CommentStr"));
			Run("wait 2.5", "click CommentClose");
			Sign(1);
			// After step 1 the Koko element is expected at x 0.858.
			Assert.Equal(0.858f, iGUI.iGUIRoot.Elements().Single(e => e.name == "Koko").positionAndSize.x);
			Run("tap Scarecrow", "wait 0.1");
			Sign(3);
			Run("down CameraR", "wait 1");
			Sign(5);
			Run("tap Barrel", "wait 0.1");
			Sign(7);
			Run("click MenuOn", "wait 0.5", "click QuestS", "wait 0.1", "key Escape");
			Sign(9);
			Run("go Item4007", "wait 0.1");
			Sign(11);
			Run("go Item5001", "wait 0.1");
			Sign(13);
			Run("go Item1001", "wait 0.1");
			Sign(15);
			// Signs are visited at odd steps and the actions between them fill the even ones, so
			// after Sign(15) doFlag is expected to read 16.
			Assert.Equal(16, kit.doFlag);
			Run("click MenuOn", "wait 0.5", "click BagS", "wait 0.1", "click BagItem3", "click ItemEquip", "wait 0.1", "key Escape");
			Sign(18);
			Run("click MenuOn", "wait 0.5", "click SkillS", "wait 0.1", "click Skill1No1", "click SkillSelectionAccept", "wait 0.1");
			// Equipping an item and accepting a skill take doFlag on to 21.
			Assert.Equal(21, kit.doFlag);
		}

		// ---------- rules ----------

		[Theory]
		[InlineData(40, true)]
		[InlineData(41, false)]
		public void AWildCreatureHuntsAtFortyOrLess(int relation, bool hunts)
		{
			// The wolves' relation is the parameter: 40 still hunts and 41 does not, which marks
			// the boundary.
			Start(wolves: relation);
			Run("go Wolf", "wait 0.2");
			Assert.Equal(hunts, Controller("Wolf").target == Hero);
		}

		[Theory]
		[InlineData(69, "\"What do you want?\"")]
		[InlineData(70, "\"Hello, traveller.\"")]
		public void BelowSeventyAnNpcGrumbles(int relation, string said)
		{
			// The villagers' relation sets the greeting: 69 gives the grumble and 70 gives the
			// friendly line.
			Start(villagers: relation);
			Meet("Villager");
			Assert.Contains(said, Show("CommentStr"));
		}

		[Theory]
		[InlineData(1, 2004)]
		[InlineData(4, 2006)]
		public void StealthBuffsStopTheHunt(int select, int skill)
		{
			// select picks the class and skill is the stealth cast for that class; the 1.2 s wait
			// runs before the hero walks to the wolf.
			Start(select);
			Hero.GetComponent<HeroController>().GetCastID(skill);
			Run("wait 1.2", "go Wolf", "wait 0.2");
			Assert.Null(Controller("Wolf").target);
		}

		[Fact]
		public void TheGiftIsGivenOnce()
		{
			Start();
			Meet("Elder");
			// The hero moves away for twenty-five seconds and the scene is reopened, then the
			// Elder is met again; the gift is expected still to be one item and the reply only the
			// greeting.
			Run("click CommentClose", "go SpawnBind", "wait 25");
			Open("ChangeScene");
			Run("wait 3");
			Meet("Elder");
			Assert.Equal(1, Menu.bag_item[0].item_amount);
			Assert.Contains("\"Hello, traveller.\"", Show("CommentStr"));
		}

		[Fact]
		public void TutorialThingsWorkOnlyAtTheirStep()
		{
			Start(scene: "_map_start");
			StarterKit kit = GameObject.FindWithTag("StarterKit").GetComponent<StarterKit>();
			// Trying the step-5 sign, the Barrel and the Bag out of order leaves doFlag at 0,
			// opens no Bag panel and keeps time running.
			Run("go StarterObj5", "tap Barrel", "wait 0.5", "click MenuOn", "wait 0.5", "click BagS", "wait 0.1");
			Assert.Equal(0, kit.doFlag);
			Assert.DoesNotContain("Bag [", Show("Bag"));
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
