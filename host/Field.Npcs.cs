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
			GameObject shop = Npc("ShopNpc", new Vector3(10, 1.5f, 10), EnemyController.Kubun.Shop);
			shop.AddComponent<NpcShop>().itemID = new List<int> { 1001, 2006, 2005, 6001 };
			Npc("SoukoNpc", new Vector3(20, 1.5f, 10), EnemyController.Kubun.Souko);
			Npc("BindNpc", new Vector3(30, 1.5f, 10), EnemyController.Kubun.Bind);
			NpcYouhei youhei = Npc("YouheiNpc", new Vector3(10, 1.5f, 20), EnemyController.Kubun.Youhei).AddComponent<NpcYouhei>();
			youhei.youheiStatus = new[] {
				new NpcYouhei.Youhei { commentName = "盾役", commentNameEng = "Taunter", cost = 5, petId = NpcYouhei.PetId.Taunt },
				new NpcYouhei.Youhei { commentName = "補助役", commentNameEng = "Helper", cost = 8, petId = NpcYouhei.PetId.Hojo },
				new NpcYouhei.Youhei { commentName = "回復役", commentNameEng = "Healer", cost = 10, petId = NpcYouhei.PetId.Kaihuku },
			};
			NpcHakobi boat = Npc("HakobiNpc", new Vector3(20, 1.5f, 20), EnemyController.Kubun.Hakobi).AddComponent<NpcHakobi>();
			boat.unchin = 50;
			boat.zoneName = "エリア20";
			boat.zoneNameEng = "Area 20";
			boat.zoneId = "_map_20";
			boat.yesDepopMeAndPop = Creature("HakobiYes", "船頭", "Boatman");
			boat.noDepopMeAndPop = Creature("HakobiNo", "船頭", "Boatman");
			NpcHakobi guide = Npc("HakobiUrlNpc", new Vector3(30, 1.5f, 20), EnemyController.Kubun.Hakobi).AddComponent<NpcHakobi>();
			guide.unchin = -1;
			guide.zoneName = "公式サイト";
			guide.zoneNameEng = "The home page";
			guide.URL = "https://example.com/";
			guide.yesDepopMeAndPop = boat.yesDepopMeAndPop;
		}

		// An NPC or creature of a faction, with its detection area and minimap sign.
		static GameObject Npc(string name, Vector3 at, EnemyController.Kubun kubun, EnemyStatus.Fuction fuction = EnemyStatus.Fuction.Asgard,
			EnemyController.EnemyNature nature = EnemyController.EnemyNature.NoAggro)
		{
			GameObject npc = (GameObject)Object.Instantiate(Creature(name, name, name), at, Quaternion.identity);
			npc.name = name;
			EnemyStatus status = npc.GetComponent<EnemyStatus>();
			status.fuction = fuction;
			status.commentStr = "こんにちは。";
			status.commentStrEng = "Hello, traveller.";
			status.commentHateStr = "何の用だ。";
			status.commentHateStrEng = "What do you want?";
			EnemyController controller = npc.GetComponent<EnemyController>();
			controller.kubun = kubun;
			controller.nature = nature;
			GameObject area = npc.transform.FindChild("DetectArea").gameObject;
			area.AddComponent<SphereCollider>().isTrigger = true;
			area.GetComponent<SphereCollider>().radius = 3;
			area.AddComponent<DetectArea>().item_Obj_Pref = itemObject;
			return npc;
		}
	}
}
