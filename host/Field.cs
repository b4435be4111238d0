// The field scenes (every _map_* name the code or its data loads): one builder for all of them,
// the prefabs that GameSetting hands out (heroes, pets, accessories, effects, the item object), and
// the scenes that war, boss and event areas add on top of a field.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Field
	{
		/// <summary>Where each spawn point stands: the four compass sides and the home (Bind) point.</summary>
		public static readonly (SpawnPointHero.CompassState side, Vector3 at)[] spawnPoints = {
			(SpawnPointHero.CompassState.NorthWall, new Vector3(0, 0, 40)),
			(SpawnPointHero.CompassState.SouthWall, new Vector3(0, 0, -40)),
			(SpawnPointHero.CompassState.EastWall, new Vector3(40, 0, 0)),
			(SpawnPointHero.CompassState.WestWall, new Vector3(-40, 0, 0)),
			(SpawnPointHero.CompassState.Bind, new Vector3(0, 0, 0)),
		};

		// Scenes that only add to a field: the war area, its boss areas and the random event zones.
		static readonly string[] addOns = { "_map_war", "_map_war_boss1", "_map_war_boss2", "_map_event_day", "_map_event_night", "_map_event_any" };

		/// <summary>
		/// The item prefab that every drop, the GUI menu and the HUD code are given; it is made
		/// once in Prefabs.
		/// </summary>
		static GameObject itemObject;
		/// <summary>
		/// Also serves as the built-once flag: Prefabs returns at once when this is set, so all
		/// prefab fields below are made only on the first Build or Helper call.
		/// </summary>
		static List<Item_Data.Item> items;
		/// <summary>
		/// heroes has one entry per class code, in that order; pets has nine slots (four
		/// bodyguards, then the five own pets that PetKinds fills at 4 to 8); accessories has five.
		/// </summary>
		static GameObject[] heroes, pets, accessories;
		static GameObject sleepEffect, healEffect, rabbitEffect, rabbitObject, vampolosEffect, vampolosObject, helper, damageText;

		/// <summary>
		/// Registers _map_start and _map_1 to _map_76 as full fields, and the add-on scenes as a
		/// single empty object.
		/// </summary>
		public static void Register()
		{
			Engine.RegisterScene("_map_start", () => Build("_map_start"));
			for (int i = 1; i <= 76; i++) {
				// name is declared inside the loop body, so each lambda captures its own copy;
				// capturing i instead would leave every builder reading 77 once the loop ends.
				string name = "_map_" + i;
				Engine.RegisterScene(name, () => Build(name));
			}
			foreach (string name in addOns) {
				Engine.RegisterScene(name, () => new GameObject(name));
			}
		}

		/// <summary>A field: spawn points, the GUI object, the HUD, cameras, light, music and the ground.</summary>
		public static void Build(string scene)
		{
			Prefabs();
			foreach (var point in spawnPoints) {
				// One object per entry of spawnPoints (five), each tagged SpawnHero and carrying
				// its compass side.
				var spawn = new GameObject("Spawn" + point.side) { tag = "SpawnHero" };
				spawn.transform.position = point.at;
				spawn.AddComponent<SpawnPointHero>().commpass = point.side;
			}

			var gui = new GameObject("GUI") { tag = "GUI" };
			// The GUI object stays inactive while its components are added and filled, so their
			// Awake runs on activation and finds the fields already set.
			gui.SetActive(false);
			gui.AddComponent<Item_Data>().items = items;
			gui.AddComponent<GUI_Menu>().item_Obj_Pref = itemObject;
			GameSetting setting = gui.AddComponent<GameSetting>();
			setting.Hero = heroes;
			setting.Pet = pets;
			setting.PetAcs = accessories;
			setting.sleepEffect = sleepEffect;
			setting.healEffect = healEffect;
			setting.rabbitEffect = rabbitEffect;
			setting.rabbitObject = rabbitObject;
			setting.vampolosEffect = vampolosEffect;
			setting.vampolosObject = vampolosObject;
			setting.damageText = damageText;
			// These names must be registered scenes: the event and war targets are numbered
			// fields, and the boss and event zones are addOns.
			setting.randomEventTarget = new[] { "_map_20", "_map_48", "_map_49" };
			setting.randomWarBoss = new[] { "_map_war_boss1", "_map_war_boss2" };
			setting.randomWarTarget = new[] { "_map_21", "_map_22" };
			setting.randomEventZone = new[] {
				new GameSetting.RandomEventZone { zoneName = "_map_event_day", eventTime = GameSetting.EventTime.Day },
				new GameSetting.RandomEventZone { zoneName = "_map_event_night", eventTime = GameSetting.EventTime.Night },
				new GameSetting.RandomEventZone { zoneName = "_map_event_any", eventTime = GameSetting.EventTime.Anytime },
			};
			gui.SetActive(true);

			GameObject hud = Scenes.Screen<iGUICode_BreemVillage>();
			HudLayout(hud);
			var code = hud.GetComponent<iGUICode_BreemVillage>();
			// Blank 1x1 textures named after the field they fill.
			code.TexDay = new Texture2D(1, 1) { name = "TexDay" };
			code.TexNight = new Texture2D(1, 1) { name = "TexNight" };
			code.item_Obj_Pref = itemObject;

			var camera = new GameObject("Main Camera") { tag = "MainCamera" };
			camera.AddComponent<Camera>();
			camera.AddComponent<MouseOrbit>();
			new GameObject("Minimap Camera") { tag = "MinimapCamera" }.AddComponent<Camera>();
			new GameObject("Minimap Camera 2") { tag = "MinimapCamera2" }.AddComponent<Camera>().orthographicSize = 10;
			new GameObject("Directional light").AddComponent<Light>().intensity = 0.7f;

			var music = new GameObject("Music") { tag = "Music" };
			music.AddComponent<AudioSource>();
			SoundManager sounds = music.AddComponent<SoundManager>();
			// Four placeholder entries named sound0 to sound3.
			for (int i = 0; i < 4; i++) {
				sounds.sound_List.Add(new SoundManager.Sound { audioClip = new AudioClip { name = "sound" + i } });
			}

			var ground = new GameObject("Ground") { tag = "Ground" };
			MapName names = ground.AddComponent<MapName>();
			// Substring(5) drops "_map_", so "_map_12" becomes "エリア12" and "Area 12", and
			// "_map_start" becomes "Area start".
			names.mapName = "エリア" + scene.Substring(5);
			names.mapNameEng = "Area " + scene.Substring(5);

			// Each scene-specific file adds its objects in this order; a partial method with no
			// body anywhere is dropped by the compiler, so its call costs nothing.
			PlaceServices(scene);
			PlaceGimmicks(scene);
			PlaceCreatures(scene);
			PlacePets(scene);
		}

		// The placed objects of each part of the game, one file each (Field.*.cs).
		static partial void PlaceServices(string scene);
		/// <summary>
		/// The bodies of PlaceGimmicks and PlacePets act only on certain names (_map_2 to _map_9);
		/// every other scene gets nothing from them.
		/// </summary>
		static partial void PlaceGimmicks(string scene);
		static partial void PlaceCreatures(string scene);
		static partial void PlacePets(string scene);

		// ---------- prefabs, set up once ----------

		static void Prefabs()
		{
			if (items != null) { return; }
			// Reads items.tsv from the Data folder beside the program and gives each item a blank
			// icon named item_ followed by its ID.
			items = Inspector.Table<Item_Data.Item>(Inspector.DataFile("items.tsv"));
			foreach (Item_Data.Item item in items) { item.item_Img = new Texture2D(1, 1) { name = "item_" + item.item_ID }; }

			itemObject = Engine.NewPrefab("Item");
			itemObject.AddComponent<Item_Obj>();
			// A trigger sphere, so an item is picked up on contact without blocking movement.
			itemObject.AddComponent<SphereCollider>().isTrigger = true;
			itemObject.AddComponent<Light>();
			itemObject.AddComponent<Rigidbody>();

			heroes = new GameObject[Scenes.classCodes.Length];
			// heroes[i] is built from classCodes[i], so GameSetting.Hero follows the class order
			// the screens use.
			for (int i = 0; i < heroes.Length; i++) { heroes[i] = Hero(Scenes.classCodes[i]); }

			// The four bodyguards (NpcYouhei.PetId), then the own pets that help their owner.
			pets = new GameObject[9];
			// PetKinds must run after this loop: it writes slots 4 to 8 and changes the pet at the
			// Taunt index. Pet also reads itemObject, so itemObject has to be made first.
			for (int i = 0; i < 4; i++) { pets[i] = Pet((NpcYouhei.PetId)i); }
			PetKinds();
			// One accessory for each whistle (items 3015-3019).
			accessories = new GameObject[5];
			// Accessories are indexed 0 to 4 and named PetAcs0 to PetAcs4.
			for (int i = 0; i < accessories.Length; i++) { accessories[i] = Accessory(i); }

			sleepEffect = Engine.NewPrefab("SleepEffect");
			healEffect = Engine.NewPrefab("HealEffect");
			rabbitEffect = Engine.NewPrefab("RabbitEffect");
			vampolosEffect = Engine.NewPrefab("VampolosEffect");
			damageText = DamageText();
			rabbitObject = Creature("Rabbit", "ウサギ", "Rabbit");
			vampolosObject = Creature("Vampolos", "ヴァンポロス", "Vampolos");
			helper = Creature("Helper", "旅人", "Traveller");
			// The helper is the only creature here set to NoAggro; the others keep the
			// controller's default nature.
			helper.GetComponent<EnemyController>().nature = EnemyController.EnemyNature.NoAggro;
		}

		/// <summary>The helper that may turn up near a random-event area (ChangeScene's inspector list).</summary>
		public static GameObject Helper()
		{
			// Builds the prefabs if no field has loaded yet, because the ChangeScene scene can
			// need the helper before any field is built.
			Prefabs();
			return helper;
		}

		static GameObject Child(GameObject parent, string name, bool active = true)
		{
			// Makes a fresh prefab and parents it; unlike Part, it leaves the local position as
			// is.
			GameObject child = Engine.NewPrefab(name);
			child.transform.parent = parent.transform;
			child.SetActive(active);
			return child;
		}

		// A hero of one class: its status, skills, controller and cast bar, and its bodies.
		static GameObject Hero(string code)
		{
			GameObject hero = Engine.NewPrefab(code + "Hero");
			hero.tag = "Player";
			hero.AddComponent<CharacterController>();
			hero.AddComponent<PlayerStatus>();
			PlayerSkill skills = hero.AddComponent<PlayerSkill>();
			hero.AddComponent<HeroController>();
			hero.AddComponent<AnimationManager>();
			skills.botBar = hero.AddComponent<BottomBar>();
			Child(hero, "Body");
			// The second body starts inactive and Body active.
			Child(hero, "BodyW", false);
			Child(hero, "Sword");
			foreach (int tree in new[] { 1000, 2000, 3000 }) {
				// Three trees of eight IDs each (1001 to 1008, 2001 to 2008, 3001 to 3008), 24
				// skills in all: nine buffs and fifteen attacks.
				for (int id = tree + 1; id <= tree + 8; id++) {
					// Tree B and skill 3003 are buffs (raising attack and defence for a while); the rest attack.
					if (tree == 2000 || id == 3003) {
						var buff = new PlayerSkill.ActiveSkillBuff { skillID = id, castTime = 1, recastTime = 30, duration = 60 };
						buff.addAttribute.Add(PlayerSkill.AddAttribute.atk);
						buff.addAttribute.Add(PlayerSkill.AddAttribute.def);
						Describe(buff, id);
						skills.activeSkillBuff.Add(buff);
					} else {
						// Power grows by 0.25 per place in the tree: for example 1001 gives 1.75
						// and 3008 gives 3.5.
						var attack = new PlayerSkill.ActiveSkillAttack { skillID = id, castTime = 1, recastTime = 10, skillRange = 5, power = 1.5f + (id % 1000) * 0.25f };
						Describe(attack, id);
						skills.activeSkillAttack.Add(attack);
					}
				}
			}
			return hero;
		}

		/// <summary>
		/// Fills the names, descriptions and a blank icon, all derived from the skill ID, for
		/// example "Skill 2003" and icon skill_2003.
		/// </summary>
		static void Describe(PlayerSkill.ActiveSkill skill, int id)
		{
			skill.skillName = "スキル" + id;
			skill.skillNameEng = "Skill " + id;
			skill.description = "スキル" + id + "の説明";
			skill.descriptionEng = "About skill " + id;
			skill.skillIcon = new Texture2D(1, 1) { name = "skill_" + id };
		}

		// A pet or bodyguard of one kind.
		static GameObject Pet(NpcYouhei.PetId id)
		{
			GameObject pet = Engine.NewPrefab("Pet" + id);
			pet.tag = "Pet";
			pet.AddComponent<CharacterController>();
			pet.AddComponent<PlayerStatus>().playerName = id.ToString();
			PetController controller = pet.AddComponent<PetController>();
			// Each kind's trait follows None in the same order (Oya is OYA, Taunt is Taunt, ...).
			controller.Goei = (NpcYouhei.PetTokusei)((int)id + 1);
			AnimationManagerPet animation = pet.AddComponent<AnimationManagerPet>();
			Animation clips = pet.AddComponent<Animation>();
			// Clip both registers each clip on the Animation under its name and returns it, so the
			// manager and the component refer to the same clip.
			animation.idle = new AnimationManagerPet.AnimationType01 { animation = Clip(clips, "idle") };
			animation.cast = new AnimationManagerPet.AnimationType01 { animation = Clip(clips, "cast") };
			animation.death = new AnimationManagerPet.AnimationType01 { animation = Clip(clips, "death") };
			animation.move = new AnimationManagerPet.AnimationType02 { animation = Clip(clips, "move") };
			// Each attack list starts with one entry; PetKinds adds a bash and a heavy bash to the
			// Taunt guard's lists.
			animation.normalAttack = new List<AnimationManagerPet.AnimationNormalAttack> { new AnimationManagerPet.AnimationNormalAttack { animation = Clip(clips, "attack") } };
			animation.criticalAttack = new List<AnimationManagerPet.AnimationCritAttack> { new AnimationManagerPet.AnimationCritAttack { animation = Clip(clips, "critical"), multipleDamage = 2 } };
			animation.takeAttack = new List<AnimationManagerPet.AnimationTakeAttack> { new AnimationManagerPet.AnimationTakeAttack { animation = Clip(clips, "takeAttack") } };
			pet.AddComponent<NpcMovePoint>();
			pet.AddComponent<DropItem>().item_Obj_Pref = itemObject;
			return pet;
		}

		static AnimationClip Clip(Animation animation, string name)
		{
			var clip = new AnimationClip { name = name };
			animation.AddClip(clip, name);
			return clip;
		}

		static GameObject Accessory(int index)
		{
			GameObject accessory = Engine.NewPrefab("PetAcs" + index);
			accessory.tag = "PetAcs";
			// Starts with an empty list of model meshes.
			accessory.AddComponent<PetAcsController>().modelMesh = new List<GameObject>();
			Animation clips = accessory.AddComponent<Animation>();
			AnimationManagerPetAcs animation = accessory.GetComponent<AnimationManagerPetAcs>();
			animation.idle = new AnimationManagerPetAcs.AnimationType01 { animation = Clip(clips, "idle") };
			animation.move = new AnimationManagerPetAcs.AnimationType02 { animation = Clip(clips, "move") };
			return accessory;
		}

		// A creature that the code sets into the world (the rabbit form, the vampolos, a helper).
		static GameObject Creature(string name, string nameJa, string nameEng)
		{
			GameObject creature = Engine.NewPrefab(name);
			creature.tag = "Enemy";
			EnemyStatus status = creature.AddComponent<EnemyStatus>();
			status.enemyName = nameJa;
			status.enemyNameEng = nameEng;
			// These default stats are shared by every creature; Creatures raises the wolf's hp to
			// 300 afterwards.
			status.status = new EnemyStatus.Attribute { hp = 100, atk = 5, def = 2, hit = 5, spd = 5, atkSpd = 100, atkRange = 2, movespd = 3 };
			creature.AddComponent<EnemyController>();
			creature.AddComponent<DropItem>().item_Obj_Pref = itemObject;
			creature.AddComponent<AnimationManagerEnemy>();
			// Three child prefabs: the minimap sign, the detection area and the fake shadow.
			Child(creature, "Minimap Sign");
			Child(creature, "DetectArea");
			Child(creature, "fake shadow");
			return creature;
		}
	}
}
