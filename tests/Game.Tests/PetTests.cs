/*
 * Each test starts a scene through Play: _map_8 with its barracks, GreyWolf and Crate, _map_9, or
 * the default. It then gets pets, advances time with Run or Until, and checks the pets, the hero's
 * PlayerStatus and the enemies. Pets come either from the barracks dialog through Hire or straight
 * from the hero spawn point's SpawnPet, SpawnPetWar and SpawnPetAcs. A destroyed object is checked
 * with Assert.False, because a destroyed UnityEngine.Object converts to false. Fights use Until
 * with a time limit, since when an effect lands is not fixed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Bodyguards hired at the barracks of _map_8 (with a wolf and a crate), the own pets of _map_9,
	// the accessory and the damage numbers.
	public class PetTests : World
	{
		/// <summary>
		/// This is the hero's spawn point, found by its SpawnHero tag, which the tests use to spawn
		/// pets directly.
		/// </summary>
		static SpawnPointHero Spawn { get { return GameObject.FindWithTag("SpawnHero").GetComponent<SpawnPointHero>(); } }

		static PlayerStatus Status { get { return Hero.GetComponent<PlayerStatus>(); } }

		/// <summary>
		/// Finds a scene object by name and returns its component of type T.
		/// </summary>
		static T Of<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

		// Slot 1 in _map_8, a friend of the barracks' people (Asgard).
		void AtTheBarracks(int hp = 100)
		{
			// The relation value of 80 and an HP of hp (100 by default) are written to slot 1
			// before Play.
			PlayerPrefs.SetInt("Fuction[1][2]", 80);
			PlayerPrefs.SetInt("pHP[1]", hp);
			Play(scene: "_map_8");
		}

		/// <summary>
		/// Walks to the barracks door, taps the barracks, picks offer number offer, and closes the
		/// comment that follows the hire.
		/// </summary>
		void Hire(int offer) { Run("go BarracksDoor", "tap Barracks", "wait 1", "click YouheiOk" + offer, "click CommentClose"); }

		[Fact]
		public void AGuardHiredAtTheBarracksJoinsTheHeroAndHiringItAgainReplacesIt()
		{
			AtTheBarracks();
			Hire(1);
			PetController guard = Of<PetController>("PetTaunt(Clone)");
			// The guard appears on the hero, costs 5 and has a depopTimer above 99999990. Hiring
			// again after 4.5 s destroys it and leaves a single pet.
			Assert.Equal(Hero.transform.position, guard.transform.position);
			Assert.Equal(5, guard.cost);
			Assert.True(guard.depopTimer > 99999990f);
			Run("wait 4.5", "click YouheiOk1", "click CommentClose", "wait 0.1");
			Assert.False(guard);
			Assert.Single(GameObject.FindGameObjectsWithTag("Pet"));
		}

		[Fact]
		public void ASummonReplacesItsNamesakeOrTheOtherOyaAndGoesWhenItsTimeIsUp()
		{
			Play();
			// A PetOya is spawned and renamed, then a PetGaw with 1 as its second argument, then
			// another PetOya. The renamed Oya is destroyed, two pets remain, and the PetGaw is
			// gone a second later.
			Spawn.SpawnPet(0, 100, 0);
			GameObject elder = GameObject.Find("PetOya(Clone)");
			elder.GetComponent<PlayerStatus>().playerName = "Elder";
			Spawn.SpawnPet(4, 1, 0);
			Spawn.SpawnPet(0, 100, 0);
			Run("wait 0.1");
			Assert.False(elder);
			Assert.Equal(2, GameObject.FindGameObjectsWithTag("Pet").Length);
			Run("wait 1");
			Assert.Null(GameObject.Find("PetGaw(Clone)"));
		}

		[Fact]
		public void AWarSummonFallsOntoTheWarFieldAndPatrolsItsFourPoints()
		{
			Play();
			// The war summon starts at height 20 inside x -38 to 57 and z -77 to -4. Its patrol
			// points lie on the ground in the same box, and after 2.5 s it has landed at y 0 and
			// moved.
			Spawn.SpawnPetWar(1, 60, 0);
			GameObject pet = GameObject.Find("PetTaunt(Clone)");
			Vector3 at = pet.transform.position;
			Assert.InRange(at.x, -38f, 57f);
			Assert.InRange(at.z, -77f, -4f);
			Assert.Equal(20f, at.y);
			NpcMovePoint route = pet.GetComponent<NpcMovePoint>();
			Assert.All(route.movePoints, p => Assert.True(p.y == 0 && p.x >= -38 && p.x <= 57 && p.z >= -77 && p.z <= -4));
			Run("wait 2.5");
			Assert.Equal(0f, pet.transform.position.y);
			Assert.NotEqual(new Vector2(at.x, at.z), new Vector2(pet.transform.position.x, pet.transform.position.z));
		}

		[Fact]
		public void AWhistleCallsItsAccessoryAndAnotherWhistleReplacesIt()
		{
			Hold("Bag", 0, 3015);
			Hold("Bag", 1, 3016);
			Play();
			// Using bag item 3015 calls PetAcs0 onto the hero. Using 3016 then destroys it and
			// calls PetAcs1.
			Run("click MenuOn", "wait 0.5", "click BagS", "click BagItem1", "click ItemUse");
			GameObject first = GameObject.FindWithTag("PetAcs");
			Assert.Equal("PetAcs0(Clone)", first.name);
			Assert.Equal(Hero.transform.position, first.transform.position);
			Run("click MenuOn", "wait 0.5", "click BagS", "click BagItem2", "click ItemUse", "wait 0.1");
			Assert.False(first);
			Assert.Equal("PetAcs1(Clone)", GameObject.FindWithTag("PetAcs").name);
		}

		[Fact]
		public void TheOwnPetsSpeedUpGuardHealCurePoisonAndFindItems()
		{
			PlayerPrefs.SetInt("pHP[1]", 50);
			// With HP at 50, the _map_9 pets apply speed and defense buffs within half a second,
			// giving a move speed of 5.4 and a def of 6. After 5.1 s more, HP is 2 higher.
			Play(scene: "_map_9");
			Run("wait 0.5");
			Assert.True(Status.moveSpeedBuffTimer > 0 && Status.defBuffTimer > 0);
			Assert.Equal(5.4f, Status.statusCal.movespd, 2);
			Assert.Equal(6, Status.statusCal.def);
			int hp = Status.statusCal.hp;
			Run("wait 5.1");
			Assert.Equal(hp + 2, Status.statusCal.hp);
			// A poison timer of 100 reads 40 to 50 after ten seconds, so it falls faster than one
			// per second. By then an item 5004 has also been found.
			Hero.GetComponent<HeroController>().poisonTimer = 100;
			Run("wait 10");
			Assert.InRange(Hero.GetComponent<HeroController>().poisonTimer, 40f, 50f);
			Assert.Equal(5004, Of<Item_Obj>("Item(Clone)").item_id);
		}

		[Fact]
		public void TheGuardBuffEndsWithItsPet()
		{
			Play();
			// A PetRab spawned with 2 as its second argument raises def from 5 to 6. Once the pet
			// is gone at 3.5 s, def is back to 5.
			Spawn.SpawnPet(5, 2, 0);
			Run("wait 1.5");
			Assert.Equal(6, Status.statusCal.def);
			Run("wait 2");
			Assert.Null(GameObject.Find("PetRab(Clone)"));
			Assert.Equal(5, Status.statusCal.def);
		}

		[Fact]
		public void AHexerPutsTheHerosFoeToSleepPoisonsItOrMakesItARabbit()
		{
			AtTheBarracks();
			Hire(2);
			Run("tap GreyWolf");
			EnemyController wolf = Of<EnemyController>("GreyWolf");
			// Any of the three effects may land, so the test waits up to 15 s for one. The Rabbit
			// model exists exactly when rabbitTimer is set.
			Until(() => wolf.sleepTimer > 0 || wolf.poisonTimer > 0 || wolf.rabbitTimer > 0, 15);
			Assert.True(wolf.sleepTimer > 0 || wolf.poisonTimer > 0 || wolf.rabbitTimer > 0);
			Assert.Equal(wolf.rabbitTimer > 0, GameObject.Find("Rabbit(Clone)") != null);
		}

		[Fact]
		public void TheShieldGuardDrawsTheFoeAndReelsFromItsBlows()
		{
			AtTheBarracks();
			Hire(1);
			Run("tap GreyWolf");
			GameObject guard = GameObject.Find("PetTaunt(Clone)");
			// The taunting guard plays takeAttack within 40 s, has lost HP, and the engine logs no
			// errors.
			Until(() => guard.GetComponent<Animation>().playing == "takeAttack", 40);
			Assert.Equal("takeAttack", guard.GetComponent<Animation>().playing);
			Assert.True(guard.GetComponent<PlayerStatus>().statusCal.hp < 100);
			Assert.Empty(Engine.errors);
		}

		[Fact]
		public void TheHealerHealsItsOwnerAndTheHurtPetsByFifteenPercentUpToFull()
		{
			AtTheBarracks(95);
			// Pet 3 is the healer PetKaihuku, and pet 4 is the PetGaw set to 40 HP. The hero goes
			// from 95 to 100, and the pet from 40 to 46, a gain of 6, which is 15% of 40. The wolf
			// then targets the healer.
			Spawn.SpawnPet(3, 100, 0);
			Spawn.SpawnPet(4, 100, 0);
			PetController healer = Of<PetController>("PetKaihuku(Clone)");
			PlayerStatus hurt = Of<PlayerStatus>("PetGaw(Clone)");
			hurt.statusCal.hp = 40;
			healer.target = GameObject.Find("GreyWolf");
			Until(() => Status.statusCal.hp != 95, 10);
			Assert.Equal(100, Status.statusCal.hp);
			Assert.Equal(46, hurt.statusCal.hp);
			Assert.Equal(healer.gameObject, Of<EnemyController>("GreyWolf").target);
		}

		[Fact]
		public void EachGuardIsPaidForEachKillButTheMoneyStopsAtNothing()
		{
			// Money starts at 5, and the guard's pay for the kill takes it to 0, not below.
			PlayerPrefs.SetInt("Money", 5);
			AtTheBarracks();
			Hire(2);
			Of<EnemyStatus>("GreyWolf").status.hp = 1;
			Run("tap GreyWolf");
			Until(() => GameObject.Find("GreyWolf") == null, 10);
			Assert.Equal(0, Menu.money);
		}

		[Fact]
		public void TheHeroWalksRoundAPetStandingJustOffItsWayToTheFoe()
		{
			Play(scene: "_map_8");
			Spawn.SpawnPet(4, 100, 0);
			PetController pet = Of<PetController>("PetGaw(Clone)");
			// The pet has a followDistance of 100 and is placed 0.3 units in z off the midpoint
			// between the hero and the wolf. The hero must still reach its attack within 15 s.
			pet.followDistance = 100;
			Vector3 half = (Hero.transform.position + GameObject.Find("GreyWolf").transform.position) * 0.5f;
			pet.transform.position = new Vector3(half.x, 0, half.z + 0.3f);
			Run("tap GreyWolf");
			HeroController walk = Hero.GetComponent<HeroController>();
			Until(() => walk.flgAttacking, 15);
			Assert.True(walk.flgAttacking);
		}

		// An own pet in _map_8 that has hit the crate the hero targets.
		TakarabakoStatus APetHitsTheCrate()
		{
			Play(scene: "_map_8");
			Spawn.SpawnPet(4, 100, 0);
			TakarabakoStatus crate = Of<TakarabakoStatus>("Crate");
			Run("tap Crate");
			Until(() => crate.status.hp < 20, 10);
			return crate;
		}

		[Fact]
		public void APetBreaksTheCrateTheHeroTargets()
		{
			TakarabakoStatus crate = APetHitsTheCrate();
			// The crate is at 0 to 11 HP. Within six more seconds it is gone and has dropped item
			// 1001.
			Assert.InRange(crate.status.hp, 0, 11);
			Run("wait 6");
			Assert.Null(GameObject.Find("Crate"));
			Assert.Equal(1001, Of<Item_Obj>("Item(Clone)").item_id);
		}

		[Fact]
		public void APetAtTheCrateStillEndsItsSwingsWhenTheHeroTurnsToAFoe()
		{
			APetHitsTheCrate();
			// After the hero turns to the wolf, the pet reaches WaitAttack within 3 s more.
			Run("tap GreyWolf", "wait 2");
			PetController pet = Of<PetController>("PetGaw(Clone)");
			Until(() => pet.ctrlAnimState == PetController.ControlAnimationState.WaitAttack, 3);
			Assert.Equal(PetController.ControlAnimationState.WaitAttack, pet.ctrlAnimState);
		}

		[Fact]
		public void TheAccessoryFallsWalksAfterTheHeroBeyondThreeAndAHalfUnitsAndWaitsTwoSecondsWhenNear()
		{
			Play();
			Spawn.SpawnPetAcs(2);
			GameObject pet = GameObject.Find("PetAcs2(Clone)");
			// The accessory starts 3 units up and 8 units from the hero. After 3 s it has landed
			// and is walking toward the hero.
			pet.transform.position = new Vector3(0, 3, 0);
			Hero.transform.position = new Vector3(8, 0, 0);
			Run("wait 3");
			Assert.Equal(0f, pet.transform.position.y);
			Assert.Equal("move", pet.GetComponent<Animation>().playing);
			Assert.True(pet.transform.position.x > 1.5f);
			// At 3.4 units away it idles. At 3.6 units it stays still for 1.7 s and has moved by
			// 2.2 s. ResetState afterwards raises no engine error.
			Hero.transform.position = pet.transform.position + new Vector3(3.4f, 0, 0);
			Run("wait 0.1");
			Assert.Equal("idle", pet.GetComponent<Animation>().playing);
			Vector3 at = pet.transform.position;
			Hero.transform.position = at + new Vector3(3.6f, 0, 0);
			Run("wait 1.7");
			Assert.Equal(at, pet.transform.position);
			Run("wait 0.5");
			Assert.True(pet.transform.position.x > at.x);
			pet.GetComponent<PetAcsController>().ResetState();
			Run("wait 0.2");
			Assert.Empty(Engine.errors);
		}

		[Fact]
		public void AHitShowsItsDamageRisingTowardTheCameraAndFading()
		{
			Play(scene: "_map_8");
			Run("tap GreyWolf");
			// The test takes 300 as the wolf's starting HP, so the damage shown is 300 minus what
			// is left.
			Until(() => Of<EnemyStatus>("GreyWolf").status.hp < 300, 20);
			// The field's other creatures may be fighting too: the number is the one by the wolf.
			Vector3 wolf = GameObject.Find("GreyWolf").transform.position;
			GameObject number = Engine.AllObjects().Where(g => g.name == "DamageText(Clone)")
				.OrderBy(g => Vector3.Distance(g.transform.position, wolf)).First();
			Assert.Equal((300 - Of<EnemyStatus>("GreyWolf").status.hp).ToString(), number.GetComponent<TextMesh>().text);
			float y = number.transform.position.y;
			// After 0.2 s the number has risen and its alpha is 0.6 to one decimal. Its forward
			// axis points at the camera within 0.01, and it is gone after 0.55 s in all.
			Run("wait 0.2");
			Assert.True(number.transform.position.y > y);
			Assert.Equal(0.6f, number.GetComponent<Renderer>().material.color.a, 1);
			Vector3 toCamera = Camera.main.transform.position - number.transform.position;
			Assert.True(Vector3.Distance(number.transform.rotation * Vector3.forward, toCamera * (1 / toCamera.magnitude)) < 0.01f);
			Run("wait 0.35");
			Assert.False(number);
		}
	}
}
