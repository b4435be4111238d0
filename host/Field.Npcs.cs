// The field's NPCs and creatures: one of each service (shop, warehouse, home point, mercenaries,
// carriers), and the talking NPCs, quest objects and creatures, with their inspector values.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Field
	{
		// Service NPCs stand above the ground: DetectArea skips roots at height 1 or lower.
		static partial void PlaceServices(string scene)
		{
			// The shop sells the item ids in this list.
			GameObject shop = Npc("ShopNpc", new Vector3(10, 1.5f, 10), EnemyController.Kubun.Shop);
			shop.AddComponent<NpcShop>().itemID = new List<int> { 1001, 2006, 2005, 6001 };
			// These two services need nothing more than their kind.
			Npc("SoukoNpc", new Vector3(20, 1.5f, 10), EnemyController.Kubun.Souko);
			Npc("BindNpc", new Vector3(30, 1.5f, 10), EnemyController.Kubun.Bind);
			NpcYouhei youhei = Npc("YouheiNpc", new Vector3(10, 1.5f, 20), EnemyController.Kubun.Youhei).AddComponent<NpcYouhei>();
			// Each entry pairs a hire cost with the pet it brings.
			youhei.youheiStatus = new[] {
				new NpcYouhei.Youhei { commentName = "盾役", commentNameEng = "Taunter", cost = 5, petId = NpcYouhei.PetId.Taunt },
				new NpcYouhei.Youhei { commentName = "補助役", commentNameEng = "Helper", cost = 8, petId = NpcYouhei.PetId.Hojo },
				new NpcYouhei.Youhei { commentName = "回復役", commentNameEng = "Healer", cost = 10, petId = NpcYouhei.PetId.Kaihuku },
			};
			// A paid crossing: the fare, the shown zone names and the target scene's id.
			NpcHakobi boat = Npc("HakobiNpc", new Vector3(20, 1.5f, 20), EnemyController.Kubun.Hakobi).AddComponent<NpcHakobi>();
			boat.unchin = 50;
			boat.zoneName = "エリア20";
			boat.zoneNameEng = "Area 20";
			boat.zoneId = "_map_20";
			// Two separate Creature calls, so the yes and no outcomes are distinct objects.
			boat.yesDepopMeAndPop = Creature("HakobiYes", "船頭", "Boatman");
			boat.noDepopMeAndPop = Creature("HakobiNo", "船頭", "Boatman");
			// A fare of -1 with a URL and no zoneId; it reuses the boat's yes object and leaves
			// its no object unset.
			NpcHakobi guide = Npc("HakobiUrlNpc", new Vector3(30, 1.5f, 20), EnemyController.Kubun.Hakobi).AddComponent<NpcHakobi>();
			guide.unchin = -1;
			guide.zoneName = "公式サイト";
			guide.zoneNameEng = "The home page";
			guide.URL = "https://example.com/";
			guide.yesDepopMeAndPop = boat.yesDepopMeAndPop;
		}

		// Talking NPCs, quest objects and creatures; _map_start also holds the tutorial.
		static partial void PlaceCreatures(string scene)
		{
			var signs = new GameObject("MinimapSign").AddComponent<MinimapSign>();
			// One material per MinimapSignType name, named after it, in the order GetNames returns
			// them.
			signs.minimapSignMat = System.Array.ConvertAll(System.Enum.GetNames(typeof(MinimapSignSetup.MinimapSignType)), n => new Material { name = n });

			// Area reaches the DetectArea that Npc adds on the child; showing item 6003 here
			// yields item 6006.
			DetectArea villager = Area(Npc("Villager", new Vector3(-10, 1.5f, 10), EnemyController.Kubun.None, EnemyStatus.Fuction.Titano));
			villager.triggerItems.Add(new DetectArea.Trigger_Items { trigger_Item_ID = 6003, drop_Item_ID = 6006 });
			// The Elder's entry has -1 as its trigger item and 3013 as its drop.
			Area(Npc("Elder", new Vector3(-20, 1.5f, 10), EnemyController.Kubun.None, EnemyStatus.Fuction.Titano))
				.triggerItems.Add(new DetectArea.Trigger_Items { trigger_Item_ID = -1, drop_Item_ID = 3013 });
			// Instead of an item entry, the Traveller's area holds the first pet as the object to
			// bring in.
			Area(Npc("Traveller", new Vector3(-30, 1.5f, 10), EnemyController.Kubun.None, EnemyStatus.Fuction.Titano)).DepopMeAndPop = pets[0];

			// A null replacement means nothing takes the Shrine's place.
			QuestObject("Shrine", new Vector3(10, 1.5f, -10), 4007, null);
			QuestObject("Statue", new Vector3(20, 1.5f, -10), 6004, Creature("StatueAwake", "石像", "Statue"));

			// Wolves hunt in a pair; the cat strolls past the dog, its rival; the boar always charges.
			Npc("Wolf", new Vector3(-10, 1.5f, 25), EnemyController.Kubun.None, EnemyStatus.Fuction.Vioc, EnemyController.EnemyNature.Wild);
			// Placed near the first wolf so the two stand as a pair.
			Npc("Wolf2", new Vector3(-6, 1.5f, 15), EnemyController.Kubun.None, EnemyStatus.Fuction.Vioc, EnemyController.EnemyNature.Wild);
			Npc("Dog", new Vector3(-25, 1.5f, 25), EnemyController.Kubun.None, EnemyStatus.Fuction.Golem, EnemyController.EnemyNature.Wild);
			// The cat's single move point, one unit short of the dog at (-25, 25), takes it past
			// the dog at speed 1.
			NpcMovePoint stroll = Npc("Cat", new Vector3(-25, 1.5f, 35), EnemyController.Kubun.None, EnemyStatus.Fuction.Zaia, EnemyController.EnemyNature.Wild).AddComponent<NpcMovePoint>();
			stroll.movePoints = new[] { new Vector3(-25, 1.5f, 24) };
			stroll.speed = 1;
			// The boar's hits poison for 10 s, the bat's blind for 5 s.
			Npc("Boar", new Vector3(-20, 1.5f, -25), EnemyController.Kubun.None, EnemyStatus.Fuction.Titano, EnemyController.EnemyNature.SuperWild)
				.GetComponent<EnemyStatus>().poisonFlg = 10;
			// Set a few units beside the boar, so the two are met together.
			Npc("Bat", new Vector3(-23.8f, 1.5f, -25), EnemyController.Kubun.None, EnemyStatus.Fuction.Vampolos, EnemyController.EnemyNature.Wild)
				.GetComponent<EnemyStatus>().blindFlg = 5;
			// Left at the default nature, NoAggro.
			Npc("Deer", new Vector3(-30, 1.5f, -10), EnemyController.Kubun.None, EnemyStatus.Fuction.Helheim);
			if (scene == "_map_start") { Tutorial(); }
		}

		/// <summary>
		/// Returns the first DetectArea found on the object or below it.
		/// </summary>
		static DetectArea Area(GameObject npc) { return npc.GetComponentInChildren<DetectArea>(); }

		// A quest object (a chest-like thing) that takes its trigger item from a hero within 2 units.
		static void QuestObject(string name, Vector3 at, int trigger, GameObject becomes)
		{
			var thing = new GameObject(name);
			thing.transform.position = at;
			// Built like a chest, with 50 hp, so it can be targeted.
			thing.AddComponent<TakarabakoStatus>().status = new TakarabakoStatus.Attribute { hp = 50, def = 1 };
			thing.AddComponent<TakarabakoController>();
			thing.AddComponent<DropItem>().item_Obj_Pref = itemObject;
			var area = new GameObject("DetectAreaItem");
			area.transform.parent = thing.transform;
			// The detection child sits at the same world position as its parent.
			area.transform.position = at;
			DetectAreaItem detect = area.AddComponent<DetectAreaItem>();
			detect.triggerItems.Add(new DetectAreaItem.Trigger_Items { trigger_Item_ID = trigger });
			// May be null, as for the Shrine.
			detect.DepopMeAndPop = becomes;
		}

		// The tutorial: signs that speak at their step, things to target, and the items to pick up.
		static void Tutorial()
		{
			// The kit object carries the StarterKit tag.
			var kit = new GameObject("StarterKit") { tag = "StarterKit" };
			kit.AddComponent<StarterKit>();
			string[] say = {
				"Welcome! Walk on to the next sign.", "Tap the scarecrow to target it.", "", "Turn the camera with the arrows.",
				"", "Tap the barrel.", "", "Open the Quest list from the menu.", "", "Pick up the parcel.", "",
				"Pick up the scroll.", "", "Pick up the potion.", "", "Open the bag from the menu.", "", "", "Open the skills from the menu.",
			};
			// Each step gets a slot in rows of five, 4 units apart: step 7 sits at x = -8 - 2*4 =
			// -16, z = -8 - 1*4 = -12. The 19 steps fill four rows, down to z = -20.
			for (int step = 0; step < say.Length; step++) {
				Vector3 at = new Vector3(-8 - (step % 5) * 4, 0, -8 - (step / 5) * 4);
				// Steps 2 and 6 have empty text and become the things to target; any other empty
				// step places nothing.
				if (step == 2 || step == 6) {
					// Things to target, shown on the HUD's target gauge as a chest is.
					var thing = new GameObject(step == 2 ? "Scarecrow" : "Barrel");
					thing.transform.position = at;
					thing.AddComponent<TakarabakoStatus>().status = new TakarabakoStatus.Attribute { hp = 10 };
					thing.AddComponent<TakarabakoController>();
					// Its flag number is the step's index, like a sign's.
					thing.AddComponent<TargetCheck>().flagNo = step;
				} else if (say[step] != "") {
					var sign = new GameObject("StarterObj" + step);
					sign.transform.position = at;
					StarterObj starter = sign.AddComponent<StarterObj>();
					starter.flagNo = step;
					starter.CommentEng = say[step];
					starter.Comment = "チュートリアル" + step;
					// The sign's trigger collider is handed to StarterObj and starts disabled.
					starter.cld = sign.AddComponent<SphereCollider>();
					starter.cld.isTrigger = true;
					starter.cld.enabled = false;
				}
			}
			int[] lying = { 4007, 5001, 1001 };
			// The items lie in a row at z = -22, just south of the last row of steps.
			for (int i = 0; i < lying.Length; i++) {
				var item = (GameObject)Object.Instantiate(itemObject, new Vector3(-8 - i * 4, 0, -22), Quaternion.identity);
				item.name = "Item" + lying[i];
				item.GetComponent<Item_Obj>().item_id = lying[i];
				// SetItem runs after item_id is set.
				item.GetComponent<Item_Obj>().SetItem();
			}
		}

		// An NPC or creature of a faction, with its detection area and minimap sign.
		static GameObject Npc(string name, Vector3 at, EnemyController.Kubun kubun, EnemyStatus.Fuction fuction = EnemyStatus.Fuction.Asgard,
			EnemyController.EnemyNature nature = EnemyController.EnemyNature.NoAggro)
		{
			// A fresh Creature is built for each NPC and its clone renamed, so the NPC is found by
			// its plain name.
			GameObject npc = (GameObject)Object.Instantiate(Creature(name, name, name), at, Quaternion.identity);
			npc.name = name;
			EnemyStatus status = npc.GetComponent<EnemyStatus>();
			status.fuction = fuction;
			// Every NPC starts with the same greetings; callers overwrite them where needed.
			status.commentStr = "こんにちは。";
			status.commentStrEng = "Hello, traveller.";
			status.commentHateStr = "何の用だ。";
			status.commentHateStrEng = "What do you want?";
			EnemyController controller = npc.GetComponent<EnemyController>();
			controller.kubun = kubun;
			controller.nature = nature;
			// Expects the Creature to have children named "DetectArea" and "Minimap Sign"; if
			// either is missing, the .gameObject access throws.
			GameObject area = npc.transform.FindChild("DetectArea").gameObject;
			area.AddComponent<SphereCollider>().isTrigger = true;
			// The detection radius is 3.
			area.GetComponent<SphereCollider>().radius = 3;
			area.AddComponent<DetectArea>().item_Obj_Pref = itemObject;
			npc.AddComponent<CharacterController>();
			npc.transform.FindChild("Minimap Sign").gameObject.AddComponent<Renderer>();
			npc.transform.FindChild("Minimap Sign").gameObject.AddComponent<MinimapSignSetup>();
			return npc;
		}
	}
}
