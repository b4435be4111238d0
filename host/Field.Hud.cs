// The HUD's layout data that its code reads: the world map's tiles, the elements that start hidden
// and the elements each window or alert holds.
using iGUI;
using UnityEngine;

namespace Host
{
	public static partial class Field
	{
		// The windows that the HUD's code opens without an Enable or Disable handler, and the
		// elements that it only ever shows (the unspent-points marker, the recording button).
		static readonly string[] hidden = { "DeadWin", "CommentWin", "PrisonWin", "LockpickWin", "BindWin", "Setting", "Blind",
			"BagAlert", "SoukoAlert", "EquipmentAlert", "SkillAlert", "ShopAlert", "ShopItemAlert", "QuestMapAll", "Koko", "EveryplayStart" };

		// Each window or alert (first) and what its code fills and opens it with. The menu buttons
		// (BagS, SkillS, BookS, QuestS, ...) sit outside; a jump button sits in the window it leaves.
		static readonly string[][] windows = {
			new[] { "Bag", "BagName", "BagItem*", "BagBlank*", "BagTopItem*", "BagCoinNumber", "BagMeisei*", "BagSelect", "BagAlert",
				"Equip", "EquipItem*", "EquipmentAlert", "Summary*", "MoveSpeed*", "Critical*", "Comment", "AddEffect", "ItemBagClose", "SkillJump" },
			new[] { "BagAlert", "ItemEquip", "ItemUse", "ItemDrop*" },
			new[] { "EquipmentAlert", "EquipSelectionEquip" },
			new[] { "Shop", "Shop*", "AddEffect2" },
			new[] { "ShopAlert", "ShopSelectionBuy" },
			new[] { "ShopItemAlert", "ShopItemSelectionSell" },
			new[] { "Souko", "Souko*", "AddEffect3", "ItemSoukoClose" },
			new[] { "SoukoAlert", "SoukoTo", "BagTo", "ItemMake" },
			new[] { "SoukoMake", "SoukoMake*", "Sozai*", "ItemSoukoMakeClose" },
			new[] { "Skill", "SkillName", "Skill1*", "Skill2*", "Skill3*", "Skill4*", "Skill5*", "Skill6*", "Skill7*", "Skill8*", "SkillPoint*",
				"SkillTopItem*", "SkillLeft", "SkillReset", "SkillComment", "SkillCloseButton", "SkillAlert", "QuestJump" },
			new[] { "SkillAlert", "SkillSelectionPoint", "SkillSelectionAccept" },
			new[] { "Book", "BookName", "BookNo*", "BookComment", "BookCloseButton" },
			new[] { "Quest", "QuestName", "QuestNo*", "QuestBlank*", "QuestL", "QuestR", "QuestSelect", "QuestComment", "QuestMapAll", "QuestDrop",
				"QuestCloseButton", "BagJump" },
			new[] { "MapAllArea", "MapAllName", "MapAllNo*", "MapAllComment", "MapMe", "MapQuest", "MapWar", "MapBack" },
			new[] { "Setting", "MusicVolume*", "SoundVolume*", "FarLevel*", "SettingClose", "SettingTitle", "SettingExit", "EveryplayStart" },
			new[] { "CommentWin", "CommentWinBk", "CommentStr", "CommentClose" },
			new[] { "PrisonWin", "Prison*" },
			new[] { "LockpickWin", "Lockpick*" },
			new[] { "BindWin", "Bind*" },
			new[] { "YouheiWin", "Youhei*" },
			new[] { "HakobiWin", "Hakobi*" },
			new[] { "AskWin", "Ask*" },
			new[] { "DeadWin", "Dead*" },
			new[] { "MobGage", "MobHp", "MobNameLabel", "MobZokusei*" },
			new[] { "Blind", "BlindNo*" },
		};

		static void HudLayout(GameObject hud)
		{
			Scenes.Layout(hud, hidden, windows);
			foreach (iGUIElement e in hud.GetComponentsInChildren<iGUIElement>()) {
				// Tile N stands for the area _map_N, each at its own place on the map.
				if (e.name.StartsWith("MapAllNo")) {
					e.label.tooltip = "_map_" + e.name.Substring(8);
					e.setX(int.Parse(e.name.Substring(8)) / 100f);
				}
			}
		}
	}
}
