/*
 * Opens the Start and TitleScene scenes, steps the engine clock, and checks the splash fade, the
 * move to TitleScene, the download message that depends on the expansion file, and the title's
 * alpha.
 */
using System.IO;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SplashTests : World
	{
		[Fact]
		public void SplashFadesThenTheTitleLoadsAtEightSeconds()
		{
			Open("Start");
			Engine.Run(1);
			// The splash image is transparent at 1 s and opaque at 5 s. The scene is still Start
			// at 5 s and TitleScene by 8.1 s.
			Assert.Contains("opacity=0\n", iGUI.iGUIRoot.Show("image1_all"));
			Engine.Run(4);
			Assert.Contains("opacity=1\n", iGUI.iGUIRoot.Show("image1_all"));
			Assert.Equal("Start", Engine.sceneName);
			Engine.Run(3.1f);
			Assert.Equal("TitleScene", Engine.sceneName);
			Assert.Contains(output, l => l.Contains("download is not available"));
		}

		[Fact]
		public void WithTheMainExpansionFileNothingIsFetched()
		{
			Directory.CreateDirectory(Path.Combine(folder, "obb"));
			// An empty main.1.game.obb in the folder's obb directory is enough to stop the
			// message.
			File.WriteAllText(Path.Combine(folder, "obb", "main.1.game.obb"), "");
			Open("Start");
			Assert.DoesNotContain(output, l => l.Contains("download is not available"));
		}

		[Fact]
		public void TitleTextBlinksWithTheSineOfTime()
		{
			Open("TitleScene");
			var texture = GameObject.Find("Title").GetComponent<GUITexture>();
			foreach (float seconds in new[] { 1f, 0.5f }) {
				// The alpha is checked at 1 s and again at 1.5 s, to three decimals. For example,
				// after 60 frames of 1/60 s the expected alpha is sin(2) * 0.5, about 0.455.
				Engine.Run(seconds);
				// AlphaText's speedFade is 2 in the title scene; it counts every frame since the first.
				Assert.Equal(Mathf.Sin(2f * Engine.frameCount * Engine.frameTime) * 0.5f, texture.color.a, 3);
			}
		}
	}
}
