using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void NewGameResetsTheSavedStateAndClickLoadsLevel1()
	{
		PlayerPrefs.SetInt("TotalHp", 7);
		PlayerPrefs.SetInt("level", 5);
		PlayerPrefs.SetInt("Coins", 40);
		GameObject button = Engine.Add("Play", "Untagged", typeof(Start), typeof(AudioSource));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Engine.Click(button);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.Equal(new[] { "scene Level 1", "sound button" }, Lines());
	}
}
