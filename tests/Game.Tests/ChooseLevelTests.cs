using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ChooseLevelTests
{
	[Fact]
	public void FirstRunUnlocksLevelOneAndShowsItsImage()
	{
		Host.Reset();
		ChooseLevelClass menu = new GameObject("ChooseLevel").AddComponent<ChooseLevelClass>();
		menu.r1 = Enumerable.Range(1, 20).Select(i => new GameObject("level" + i).AddComponent<RawImage>()).ToArray();
		menu.t1 = Enumerable.Range(1, 20).Select(i => new Texture { name = "level" + i }).ToArray();
		menu.textScore = new GameObject("score").AddComponent<Text>();
		menu.vAdd = new GameObject("vAdd").AddComponent<Canvas>();
		menu.iConnection = new GameObject("iConnection").AddComponent<Canvas>();

		Host.Frame();

		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal("level1", menu.r1[0].texture.name);
		Assert.Null(menu.r1[1].texture);
		Assert.Equal("0", menu.textScore.text);
	}
}
