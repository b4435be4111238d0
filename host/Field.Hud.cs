// The HUD's layout data that its code reads: the world map's tiles and the markers that start hidden.
using iGUI;
using UnityEngine;

namespace Host
{
	public static partial class Field
	{
		static void HudLayout(GameObject hud)
		{
			foreach (iGUIElement e in hud.GetComponentsInChildren<iGUIElement>()) {
				// Tile N stands for the area _map_N, each at its own place on the map.
				if (e.name.StartsWith("MapAllNo")) {
					e.label.tooltip = "_map_" + e.name.Substring(8);
					e.setX(int.Parse(e.name.Substring(8)) / 100f);
				}
				// The unspent-points marker shows only when the code finds points left.
				if (e.name == "Koko") { e.enabled = false; }
			}
		}
	}
}
