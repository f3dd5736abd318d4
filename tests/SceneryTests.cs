/*
 * Loads single-script scenes and advances time with waits to check where spawned and moving
 * objects are, which sprite or text shows, and when music plays. Xs gathers the x positions of
 * every live object with a given name, so its order follows Engine.objects.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SceneryTests : HostTest {
	static float[] Xs(string name) => Engine.objects.Where(g => g.name == name).Select(g => g.transform.position.x).ToArray();

	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	[Fact]
	public void SpawnersPutOutTheirObjectsOnTimeAndRemoveTheExpired() {
		// One jar on Start and one every 13 frames, going right and left in turn.
		Run("load GenerateJarScript", "wait 1");
		// Five jars exist after one second, their x values alternating sides and shrinking toward
		// the middle.
		Assert.Equal(new[] { 16, -12.8f, 9.33f, -5.87f, 2.4f }, Xs("jar").Select(x => (float)System.Math.Round(x, 2)));
		Run("wait 3");
		// After three more seconds the count is 16, so expired jars are being removed as new ones
		// appear.
		Assert.Equal(16, Xs("jar").Length);

		Run("load GenerateJarScript_1side", "wait 1");
		Assert.Equal(new[] { 26, 15.6f, 4.77f }, Xs("jar").Select(x => (float)System.Math.Round(x, 2)));

		Run("load generateCanonScript", "wait 3.4");
		Assert.Equal(2, Xs("targetarrow(Clone)").Length);
	}

	[Fact]
	public void MoversGoToTheirEndAndBack() {
		Run("load MovingObjScript", "wait 1");
		Assert.Equal(-9, At("MovingObjScript").x, 3);
		Run("wait 1");
		Assert.Equal(11, At("MovingObjScript").x, 3);

		Run("load RopeJarAnimScript", "wait 1");
		Assert.Equal(-80, GameObject.Find("RopeJarAnimScript").transform.eulerAngles.x, 3);
		Run("wait 1");
		Assert.Equal(80, GameObject.Find("RopeJarAnimScript").transform.eulerAngles.x, 3);

		Run("load fanRotatScript", "wait 1");
		Assert.Equal(0.8f * 61, GameObject.Find("fanRotatScript").transform.eulerAngles.x, 3);
	}

	[Fact]
	public void SpinnerGainsADotEveryHalfSecondAndStartsAgainPastTenCharacters() {
		Run("load loadRotater");
		var text = GameObject.Find("loadingTxt").GetComponent<TextMesh>();
		Assert.Equal("Loading.", text.text);
		Run("wait 1.5");
		Assert.Equal("Loading...", text.text);
		Run("wait 0.5");
		Assert.Equal("Loading.", text.text);
		Assert.Equal(0.5f, GameObject.Find("bg").guiTexture.color.a, 3);
	}

	[Fact]
	public void IconsShowTheirSpritesInTurn() {
		foreach (var (icon, every, order) in new[] { ("type1Script", "1.2", "12301"), ("type4Script", "0.5", "123401") }) {
			Run("load " + icon);
			// The Select is lazy, so each wait runs only while string.Concat enumerates it, one
			// wait per expected character; enumerating it a second time would add more waits.
			var shown = order.Select(_ => {
				Run("wait " + every);
				return GameObject.Find(icon).GetComponent<SpriteRenderer>().sprite.name.Last();
			});
			Assert.Equal(order, string.Concat(shown));
		}
	}

	[Fact]
	public void MenuMusicPlaysAtTwoSecondsAndEverySevenAfter() {
		// Nothing plays before two seconds, exactly one play comes at 2.0, and the next only at
		// 9.0, seven seconds on.
		Assert.DoesNotContain("play", Run("load MenuSounds", "wait 1.9"));
		Assert.Single(Regex.Matches(Run("wait 0.1"), "play menusdloop"));
		Assert.DoesNotContain("play", Run("wait 6.9"));
		Assert.Contains("play menusdloop", Run("wait 0.1"));
	}
}
