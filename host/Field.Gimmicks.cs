// The field scripts' placed objects: exits, item-gated zones, warps, doors and spawners, the paid
// spawners, a walk-in door, timed reveals, a pass filter and a chest in _map_2; the scene-wide zones
// each in a map of their own (_map_3 debuffs, _map_4 home, _map_6 night, _map_7 turning view);
// the horse race in _map_5; the pets' kinds, the damage number, in _map_8 a barracks, a wolf to
// fight and a crate to break, and in _map_9 the own pets.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Field
	{
		static GameObject bandit, ghost, wolf, bull, chestEffect;

		static void Creatures()
		{
			if (bandit != null) { return; }
			bandit = Creature("Bandit", "山賊", "Bandit");
			ghost = Creature("Ghost", "幽霊", "Ghost");
			wolf = Creature("GreyWolf", "灰色狼", "Grey Wolf");
			wolf.GetComponent<EnemyStatus>().status.hp = 300;
			// A fighting bull of the horse race: peaceful, its route off until the race starts.
			bull = Creature("Mob_Tougyu", "闘牛", "Fighting Bull");
			bull.GetComponent<EnemyStatus>().fuction = EnemyStatus.Fuction.Titano;
			bull.AddComponent<NpcMovePoint>().enabled = false;
			chestEffect = Engine.NewPrefab("ChestEffect");
		}

		static partial void PlaceGimmicks(string scene)
		{
			if (scene == "_map_3") {
				Zone("DebuffZone").AddComponent<Zone_Statusdown>().attr = PlayerSkill.AddAttribute.def;
				Zone_Statusdown drain = Zone("DrainZone").AddComponent<Zone_Statusdown>();
				drain.attr = PlayerSkill.AddAttribute.hp;
				drain.downValue = 2;
				drain.loopTime = 3;
			}
			if (scene == "_map_4") { Zone("HomeZone").AddComponent<Zone_SaveOtherArea>().strMapName = scene; }
			if (scene == "_map_6") {
				FulltimeNight night = Zone("NightZone").AddComponent<FulltimeNight>();
				night.ftn = FulltimeNight.FullTimeN.Yes;
				night.light = 0.1f;
			}
			if (scene == "_map_7") { Zone("TurnZone").AddComponent<Kaiten>().ftn = Kaiten.FullTimeN.Yes; }
			if (scene == "_map_5") {
				// The horse race: greeting the horse turns the bulls hostile and sends them down their lanes.
				GameObject horse = Npc("Horse", new Vector3(0, 1.5f, 20), EnemyController.Kubun.None, EnemyStatus.Fuction.Titano);
				horse.AddComponent<KeibaPosSetting>();
				horse.GetComponent<EnemyStatus>().commentStr = "ヒヒーン！";
				horse.GetComponent<EnemyStatus>().commentStrEng = "Neigh! The race is on!";
				Creatures();
				for (int lane = 0; lane < 2; lane++) {
					float z = -32 - 3 * lane;
					var runner = (GameObject)Object.Instantiate(bull, new Vector3(-10, 0, z), Quaternion.identity);
					runner.GetComponent<NpcMovePoint>().movePoints = new[] { new Vector3(30, 0, z) };
				}
			}
			if (scene != "_map_2") { return; }

			Creatures();

			// Exits to _map_1: over the north wall, and out of the arena (by the wall, clear of the services).
			var exit = Trigger("ExitNorth", 10, 40).AddComponent<OutWorld>();
			exit.SceneName = "_map_1";
			exit.commpass = OutWorld.CompassState.NorthWall;
			Trigger("ExitArena", 20, 40).AddComponent<OutArena>().SceneName = "_map_1";

			// A checkpoint that takes the pass (4001), and a free passage.
			var gate = Trigger("PassGate", 30, 40).AddComponent<ItemCheckZone>();
			gate.item = 4001;
			gate.SceneName = "_map_1";
			var free = Trigger("FreeGate", -10, 20).AddComponent<ItemCheckZone>();
			free.item = -1;
			free.SceneName = "_map_1";

			// A free warp, and the arena entrance that takes a charm (6006) and starts its spawner.
			var warp = Trigger("Warp", -20, 20).AddComponent<ItemCheckWarp>();
			warp.WarpPoint = new Vector3(-20, 0, -20);
			warp.item = new ItemCheckWarp.Colloseo[0];
			Spawner arena = Spawner("ArenaSpawner", -30, -20, bandit);
			var entrance = Trigger("ArenaGate", -30, 20).AddComponent<ItemCheckWarp>();
			entrance.WarpPoint = new Vector3(-25, 0, -25);
			entrance.item = new[] { new ItemCheckWarp.Colloseo { item_id = 6006, SpawnPoint = new[] { arena.gameObject } } };

			// A locked door that takes the lockpick (6001): its passage opens.
			var door = Place("LockedDoor", 10, 30).AddComponent<ItemCheckDoor>();
			door.item_ID = 6001;
			GameObject passage = Trigger("Passage", 10, 31);
			passage.transform.parent = door.transform;
			door.cld = passage.GetComponent<Collider>();
			door.cld.enabled = false;

			// Spawners woken by the silver bell (6005), by fame 10, and by a purchase.
			Part(Spawner("BellSpawner", 20, 30, ghost).gameObject, "BellCheck").AddComponent<ItemCheckSpawn>().item_ID = 6005;
			Part(Spawner("FameSpawner", 30, 30, bandit).gameObject, "FameCheck").AddComponent<MeiseiCheckSpown>().meisei = 10;
			Part(Spawner("ShopSpawner", -10, 30, bandit).gameObject, "ShopCheck").AddComponent<KakinShop>().PropertyName = "KakinShop";
			var paid = Place("PaidZone", -20, 30).AddComponent<KakinZone>();
			paid.PropertyName = "KakinZone";
			GameObject paidGate = Trigger("PaidGate", -20, 31);
			paidGate.transform.parent = paid.transform;
			paid.cld = paidGate.GetComponent<Collider>();
			paid.cld.enabled = false;

			// A walk-in gate with two wings.
			GameObject wings = Trigger("WingGate", 10, -20);
			wings.AddComponent<DoorTrigger>();
			foreach (string wing in new[] { "WingLeft", "WingRight" }) { Part(wings, wing).AddComponent<HingeScript>(); }

			// A shrine that shows its treasure after 3 s inside, and a fog that lifts after 3 s.
			var shrine = Trigger("TreasureShrine", 20, -20).AddComponent<TimePop>();
			shrine.depopTimer = 3;
			shrine.comment = "祠に宝が現れた";
			shrine.commentEng = "A treasure appears at the shrine";
			shrine.render = Part(shrine.gameObject, "ShrineTreasure", false);
			var fog = Trigger("Fog", 30, -20).AddComponent<TimeDepop>();
			fog.depopTimer = 3;
			fog.comment = "霧が晴れた";
			fog.commentEng = "The fog lifts";

			// A gate that only ghosts pass, with a ghost and a bandit walking at it: the bandit's lane
			// runs into the gate's body head on, so that it cannot slide round it.
			Trigger("GhostGate", 10, -30, 1).AddComponent<TuukaFilter>().TuukaName.Add("Ghost");
			Walker(ghost, 6, -29, 14);
			Walker(bandit, 6, -30, 14);

			// A chest on a ledge: it heals, speeds the hero up and takes the old key (6002).
			GameObject chest = Place("Chest", 30, -30);
			chest.transform.position = new Vector3(30, 1.5f, -30);
			chest.AddComponent<TakarabakoStatus>().status = new TakarabakoStatus.Attribute { hp = 30, def = 1 };
			chest.GetComponent<TakarabakoStatus>().takarabakoName = "宝箱";
			chest.GetComponent<TakarabakoStatus>().takarabakoNameEng = "Chest";
			chest.AddComponent<TakarabakoController>();
			chest.AddComponent<SphereCollider>();
			var drop = chest.AddComponent<DropItem>();
			drop.item_Obj_Pref = itemObject;
			drop.dropItems.Add(new DropItem.Drop { item_id = 1002 });
			var area = Part(chest, "ChestArea").AddComponent<TakarabakoArea>();
			area.effect = chestEffect;
			area.fueruHp = 30;
			area.moveSpeedUpTime = 20;
			area.kesu_Item_Id = 6002;
		}

		// The own pets (GameSetting.Pet 4 to 8, each with its help for the owner), and the Taunt
		// guard's second attack, the bash it fights with.
		static void PetKinds()
		{
			string[] kinds = { "Gaw", "Rab", "Mof", "Spd", "Mow" };
			for (int i = 0; i < kinds.Length; i++) {
				GameObject pet = pets[4 + i] = Pet(NpcYouhei.PetId.Oya);
				pet.name = "Pet" + kinds[i];
				pet.GetComponent<PlayerStatus>().playerName = kinds[i];
				pet.GetComponent<PetController>().Goei = NpcYouhei.PetTokusei.None;
			}
			pets[4].AddComponent<Pet_Gaw>();
			pets[5].AddComponent<Pet_Rab>();
			pets[6].AddComponent<Pet_Mof>();
			pets[7].AddComponent<Pet_Spd>();
			pets[8].AddComponent<Pet_Mow>();
			pets[8].GetComponent<DropItem>().dropItems.Add(new DropItem.Drop { item_id = 5004 });
			GameObject guard = pets[(int)NpcYouhei.PetId.Taunt];
			AnimationManagerPet animation = guard.GetComponent<AnimationManagerPet>();
			animation.normalAttack.Add(new AnimationManagerPet.AnimationNormalAttack { _name = "Bash", animation = Clip(guard.GetComponent<Animation>(), "bash") });
			animation.criticalAttack.Add(new AnimationManagerPet.AnimationCritAttack { _name = "Heavy Bash", animation = Clip(guard.GetComponent<Animation>(), "heavyBash"), multipleDamage = 2 });
			guard.GetComponent<PetController>().typeAttack = 1;
		}

		// The damage number: it rises from where it is made, facing the camera, and fades.
		static GameObject DamageText()
		{
			GameObject text = Engine.NewPrefab("DamageText");
			text.AddComponent<TextMesh>();
			text.AddComponent<Renderer>();
			text.AddComponent<TextDamage>().root = text;
			return text;
		}

		static partial void PlacePets(string scene)
		{
			// A pen where the own pets keep company with whoever comes (quest companions: they stay here).
			// It lies south of the spawn, away from the wolves: pets that meet the hero stop in a ring
			// round it, and a ring across its way is one that no sliding body gets round.
			for (int i = 4; scene == "_map_9" && i < pets.Length; i++) {
				var pet = (GameObject)Object.Instantiate(pets[i], new Vector3(5 * i - 30, 0, -15), Quaternion.identity);
				pet.name = pets[i].name;
				pet.GetComponent<PetController>().QuestFlag = true;
			}
			if (scene != "_map_8") { return; }
			GameObject barracks = Place("Barracks", 10, 10);
			barracks.transform.position = new Vector3(10, 1.5f, 10);
			barracks.AddComponent<EnemyStatus>().fuction = EnemyStatus.Fuction.Asgard;
			barracks.GetComponent<EnemyStatus>().status = new EnemyStatus.Attribute { hp = 100 };
			barracks.AddComponent<EnemyController>().kubun = EnemyController.Kubun.Youhei;
			barracks.GetComponent<EnemyController>().nature = EnemyController.EnemyNature.NoAggro;
			barracks.AddComponent<DropItem>().item_Obj_Pref = itemObject;
			barracks.AddComponent<NpcYouhei>().youheiStatus = new[] {
				new NpcYouhei.Youhei { commentName = "盾の戦士", commentNameEng = "Shield warrior", cost = 5, petId = NpcYouhei.PetId.Taunt },
				new NpcYouhei.Youhei { commentName = "呪い師", commentNameEng = "Hexer", cost = 8, petId = NpcYouhei.PetId.Hojo },
				new NpcYouhei.Youhei { commentName = "癒し手", commentNameEng = "Healer", cost = 10, petId = NpcYouhei.PetId.Kaihuku },
			};
			Part(barracks, "DetectArea").AddComponent<DetectArea>();
			Place("BarracksDoor", 10, 12);

			Creatures();
			Object.Instantiate(wolf, new Vector3(20, 0, 10), Quaternion.identity).name = "GreyWolf";

			GameObject crate = Place("Crate", 20, -10);
			crate.AddComponent<TakarabakoStatus>().status = new TakarabakoStatus.Attribute { hp = 20, def = 1 };
			crate.AddComponent<TakarabakoController>();
			crate.AddComponent<DropItem>().item_Obj_Pref = itemObject;
			crate.GetComponent<DropItem>().dropItems.Add(new DropItem.Drop { item_id = 1001 });
		}

		static GameObject Place(string name, float x, float z)
		{
			var g = new GameObject(name);
			g.transform.position = new Vector3(x, 0, z);
			return g;
		}

		// A part of a placed object (Child makes a prefab's).
		static GameObject Part(GameObject parent, string name, bool active = true)
		{
			var g = new GameObject(name);
			g.transform.parent = parent.transform;
			g.transform.localPosition = Vector3.zero;
			g.SetActive(active);
			return g;
		}

		// Scene-wide zones stand away from the spawn points like the rest.
		static GameObject Zone(string name) { return Place(name, 25, 25); }

		// With a solid body of that radius, the collider that GetComponent<Collider>() finds, inside it.
		static GameObject Trigger(string name, float x, float z, float solid = 0)
		{
			GameObject g = Place(name, x, z);
			if (solid > 0) { g.AddComponent<SphereCollider>().radius = solid; }
			SphereCollider c = g.AddComponent<SphereCollider>();
			c.isTrigger = true;
			c.radius = 1.5f;
			return g;
		}

		// A spawner that starts switched off; its check (a child) switches it on.
		static Spawner Spawner(string name, float x, float z, GameObject prefab)
		{
			Spawner s = Place(name, x, z).AddComponent<Spawner>();
			s.prefab = prefab;
			s.enabled = false;
			return s;
		}

		// A creature pacing east and west across a line.
		static void Walker(GameObject prefab, float x, float z, float toX)
		{
			var walker = (GameObject)Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
			walker.name = prefab.name;
			walker.AddComponent<CharacterController>();
			NpcMovePoint route = walker.AddComponent<NpcMovePoint>();
			route.movePoints = new[] { new Vector3(toX, 0, z), new Vector3(x, 0, z) };
			route.loopMoving = true;
		}
	}
}
