/*
 * Tests the outline and shadow text helpers and a custom iGUI panel and tile by what they leave in
 * GUI.drawn. GUI.drawn is a log of draw calls as strings, which the tests clear first and then
 * compare entry by entry.
 */
using iGUI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class DrawingTests : World
	{
		[Fact]
		public void OutlineIsTheTextFourTimesAroundThenTheFace()
		{
			GUI.drawn.Clear();
			// GUI.color is set to half-transparent white first so the test can check that the face
			// is drawn with it afterwards.
			GUI.color = new Color(1, 1, 1, 0.5f);
			Color black = new Color(0, 0, 0, 1), white = Color.white;
			TextFilter.DrawOutline(new Rect(10, 10, 100, 20), "Hi", new GUIStyle(), black, white, 2);
			// Five entries are expected: four black copies shifted by one unit left, right, up and
			// down, then the face in white with the GUI.color set above.
			Assert.Equal(5, GUI.drawn.Count);
			Assert.StartsWith("Label (x:9.00, y:10.00, width:100.00, height:20.00) \"Hi\" color " + black + " text " + black, GUI.drawn[0]);
			Assert.StartsWith("Label (x:11.00, y:10.00,", GUI.drawn[1]);
			Assert.StartsWith("Label (x:10.00, y:9.00,", GUI.drawn[2]);
			Assert.StartsWith("Label (x:10.00, y:11.00,", GUI.drawn[3]);
			Assert.Equal("Label (x:10.00, y:10.00, width:100.00, height:20.00) \"Hi\" color " + new Color(1, 1, 1, 0.5f) + " text " + white, GUI.drawn[4]);
		}

		[Fact]
		public void ShadowIsDrawnShiftedBeforeTheText()
		{
			GUI.drawn.Clear();
			Color text = Color.white, shadow = new Color(0, 0, 0, 1);
			TextFilter.DrawShadow(new Rect(0, 0, 50, 10), new GUIContent { text = "x" }, new GUIStyle(), text, shadow, new Vector2(2, 3));
			// The shadow copy is shifted by the Vector2 (2, 3) and drawn before the text;
			// GUI.color is the same in both entries.
			Assert.Equal(new[] {
				"Label (x:2.00, y:3.00, width:50.00, height:10.00) \"x\" color " + GUI.color + " text " + shadow,
				"Label (x:0.00, y:0.00, width:50.00, height:10.00) \"x\" color " + GUI.color + " text " + text,
			}, GUI.drawn);
		}

		public class CustomScreen : MonoBehaviour
		{
			public iGUIMyContainer panel1;
			public iGUIMyTile tile1;
		}

		[Fact]
		public void CustomPanelAndTileDrawThroughTheGui()
		{
			var root = new GameObject("iGUI");
			var screen = root.AddComponent<CustomScreen>();
			root.AddComponent<iGUIRoot>();
			screen.tile1.texture = new Texture2D(64, 64) { name = "stone" };
			screen.tile1.setWidth(256);
			screen.tile1.setHeight(128);
			screen.panel1.label.text = "Bag";
			Engine.Step();
			// The panel is drawn as a window-style box of 128 by 72 with its label. The 64-pixel
			// texture is tiled over 256 by 128, so its coords come to width 4 and height 2.
			Assert.Contains("Box (x:0.00, y:0.00, width:128.00, height:72.00) \"Bag\" style window color " + GUI.color, GUI.drawn);
			Assert.Contains("Texture (x:0.00, y:0.00, width:256.00, height:128.00) stone coords (x:0.00, y:0.00, width:4.00, height:2.00)", GUI.drawn);
		}
	}
}
