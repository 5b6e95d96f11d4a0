/*
 * Checks menu buttons and score displays: each test seeds PlayerPrefs, adds an object with the
 * script and the Text or AudioSource it uses, then clicks or waits and compares saved values,
 * shown text and the printed sound, scene and quit lines.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void NewGameResetsTheSavedStateAndClickLoadsLevel1()
	{
		PlayerPrefs.SetInt("TotalHp", 7);
		PlayerPrefs.SetInt("level", 5);
		PlayerPrefs.SetInt("Coins", 40);
		// Adding Play alone resets the run to 2 lives, level 0 and no coins; the click prints the
		// scene load before the button sound.
		GameObject button = Engine.Add("Play", "Untagged", typeof(Start), typeof(AudioSource));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Engine.Click(button);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.Equal(new[] { "scene Level 1", "sound button" }, Lines());
	}

	[Fact]
	public void MenuButtonsLoadTheGame()
	{
		PlayerPrefs.SetInt("Sauvegarde", 300);
		PlayerPrefs.SetInt("level", 4);
		// Menu resets to 3 lives, not 2 as Play does, and clears score and level.
		GameObject menu = Engine.Add("Menu", "Untagged", typeof(Menu));
		Assert.Equal(3, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sauvegarde"));
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		GameObject menu1 = Engine.Add("Menu1", "Untagged", typeof(Menu1));
		Engine.Click(menu);
		Engine.Click(menu1);
		Assert.Equal(new[] { "scene Game", "scene Game" }, Lines());
	}

	[Fact]
	public void ExitQuitsTheApplication()
	{
		Engine.Click(Engine.Add("Exit", "Untagged", typeof(exit)));
		Assert.False(Application.isPlaying);
		Assert.Equal(new[] { "quit" }, Lines());
	}

	[Theory]
	[InlineData(0, "Menu")]
	[InlineData(1, "MenuWin")]
	public void SplashLoadsTheMenuAfterFiveSeconds(int win, string scene)
	{
		// SaveWin is printed at once but the menu loads only at five seconds, so at 4.9 only the
		// number shows.
		PlayerPrefs.SetInt("SaveWin", win);
		Engine.Add("Splash", "Untagged", typeof(MenuLoad));
		Engine.Wait(4.9f);
		Assert.Equal(new[] { win.ToString() }, Lines());
		Engine.Wait(0.1f);
		Assert.Equal(new[] { win.ToString(), "scene " + scene }, Lines());
	}

	[Fact]
	public void StageBonusAddsShieldsToHp()
	{
		// Lives 2 plus shields 1 are shown as a sum and saved as 3 lives.
		PlayerPrefs.SetInt("TotalHp", 2);
		PlayerPrefs.SetInt("TotalShields", 1);
		GameObject bonus = Engine.Add("Bonus", "Untagged", typeof(Text), typeof(BonusVie));
		Engine.Wait(0.1f);
		Assert.Equal("2 + 1 = 3", bonus.GetComponent<Text>().text);
		Assert.Equal(3, PlayerPrefs.GetInt("TotalHp"));
	}

	[Theory]
	[InlineData(typeof(ReturnMenu), 0, "sound button|scene Level 1")]
	[InlineData(typeof(ReturnMenu), 11, "sound button|scene Level 12")]
	[InlineData(typeof(ReturnMenu), 12, "sound button|scene Menu")]
	[InlineData(typeof(Quit), 0, "scene Menu")]
	[InlineData(typeof(Quit), 1, "scene Level 2")]
	[InlineData(typeof(Quit), 2, "scene Level 3")]
	[InlineData(typeof(Quit), 3, "scene GameOver")]
	public void ContinueAndQuitGoBySavedLevel(Type script, int level, string shown)
	{
		// Output is joined with | to compare it whole. ReturnMenu loads the level after the saved
		// one, and Menu for 12; Quit maps 0 to Menu, 1 and 2 to the next level, and 3 to GameOver.
		PlayerPrefs.SetInt("level", level);
		Engine.Click(Engine.Add("Button", "Untagged", typeof(AudioSource), script));
		Assert.Equal(shown, string.Join("|", Lines()));
	}

	[Fact]
	public void WinningIsSavedAndFinishGoesToTheMenu()
	{
		Engine.Add("Win", "Untagged", typeof(LevelWin));
		Assert.Equal(1, PlayerPrefs.GetInt("SaveWin"));
		Engine.Click(Engine.Add("Finish", "Untagged", typeof(AudioSource), typeof(Finish)));
		Assert.Equal(new[] { "sound button", "scene Menu" }, Lines());
	}

	[Theory]
	[InlineData(500, 300, 500)]
	[InlineData(200, 300, 300)]
	public void TopScoreIsRaisedOrKept(int score, int scoreMax, int top)
	{
		// The top is the larger of Sauvegarde and scoreMax: 500 beats 300, while 200 keeps 300;
		// the two displays differ only by a space.
		PlayerPrefs.SetInt("Sauvegarde", score);
		PlayerPrefs.SetInt("scoreMax", scoreMax);
		GameObject manager = Engine.Add("Top", "Untagged", typeof(Text), typeof(ManagerS));
		GameObject print = Engine.Add("Top2", "Untagged", typeof(Text), typeof(PrintScoreMax));
		Engine.Wait(0.1f);
		Assert.Equal("Top : " + top, manager.GetComponent<Text>().text);
		Assert.Equal("Top: " + top, print.GetComponent<Text>().text);
	}

	[Fact]
	public void FacebookSharesTheTopScore()
	{
		// The Facebook feed dialog address takes AppId, Link and Description, with the top score
		// 700 appended to the description and the link repeated as redirect_uri; the unset
		// picture, name and caption stay empty.
		PlayerPrefs.SetInt("scoreMax", 700);
		GameObject share = Engine.Add("Share", "Untagged", typeof(Facebook));
		Facebook facebook = share.GetComponent<Facebook>();
		facebook.AppId = "1";
		facebook.Link = "L";
		facebook.Description = "D";
		Engine.Click(share);
		Assert.Equal(new[] { "open https://www.facebook.com/dialog/feed?app_id=1&link=L&picture=&name=&caption=&description=D700&redirect_uri=L" }, Lines());
	}

	[Theory]
	[InlineData(typeof(PrintScore), "Sauvegarde", 40, "Score : 40")]
	[InlineData(typeof(PrintHp), "TotalHp", 3, "3")]
	[InlineData(typeof(PrintHp), "TotalHp", 0, "0")]
	[InlineData(typeof(PrintHp), "TotalHp", -1, "0")]
	[InlineData(typeof(PrintShield), "TotalShields", 2, "2")]
	[InlineData(typeof(PrintPieces), "Coins", 12, "12")]
	[InlineData(typeof(PrintGreenPotion), "TotalGreenPotion", 1, "1")]
	[InlineData(typeof(PrintLevel), "level", 4, "5")]
	[InlineData(typeof(GameOver), "GameOver", 1, "Game Over")]
	[InlineData(typeof(GameOver), "GameOver", 0, "")]
	[InlineData(typeof(Score), "Sauvegarde", 7, "Coins : 7")]
	[InlineData(typeof(ScoreTotal), "scoreSauvegarde", 30, "Total coins : 30")]
	[InlineData(typeof(GoldTotal), "GoldSauvegarde", 3, "Emeralds : 3/10")]
	public void DisplayShowsTheSavedValue(Type script, string key, int value, string shown)
	{
		// PrintHp shows negative lives as 0, PrintLevel shows the zero-based level plus one,
		// GameOver shows nothing for 0, and GoldTotal counts emeralds out of 10.
		PlayerPrefs.SetInt(key, value);
		GameObject display = Engine.Add("Display", "Untagged", typeof(Text), script);
		Engine.Wait(0.1f);
		Assert.Equal(shown, display.GetComponent<Text>().text);
	}

	[Theory]
	[InlineData(0, 2)]
	[InlineData(10, 10)]
	public void CubesAddToTheScoreAndTheTotal(int best, int newBest)
	{
		// Each Cube is removed with the coin sound and adds 1 to Sauvegarde and to
		// scoreSauvegarde, 5 becoming 7; BestScoreSauvegarde takes the score 2 only when lower, so
		// 10 stays.
		PlayerPrefs.SetInt("scoreSauvegarde", 5);
		PlayerPrefs.SetInt("BestScoreSauvegarde", best);
		GameObject player = Engine.Add("Player", "Player", typeof(SphereCollider), typeof(AudioSource), typeof(ennemyDestroy));
		GameObject cube = Meet(player, "Cube");
		Meet(player, "Cube");
		Assert.DoesNotContain(cube, Engine.scene);
		Assert.Equal(new[] { "sound CoinSon", "sound CoinSon" }, Lines());
		Assert.Equal(2, PlayerPrefs.GetInt("Sauvegarde"));
		Assert.Equal(7, PlayerPrefs.GetInt("scoreSauvegarde"));
		Assert.Equal(newBest, PlayerPrefs.GetInt("BestScoreSauvegarde"));
	}

	[Fact]
	public void EmeraldIsSavedAndEndsTheGame()
	{
		// Gold raises GoldSauvegarde from 3 to 4 and loads GameOver 1.
		PlayerPrefs.SetInt("GoldSauvegarde", 3);
		Meet(Engine.Add("Player", "Player", typeof(SphereCollider), typeof(GoldDestroy)), "Gold");
		Assert.Equal(4, PlayerPrefs.GetInt("GoldSauvegarde"));
		Assert.Equal(new[] { "scene GameOver 1" }, Lines());
	}

	[Fact]
	public void EnemyTakesALife()
	{
		// Both objects carry the Text their script writes; one Ennemy hit leaves Vies x 2, and the
		// game-over object shows Game Over.
		GameObject lives = Engine.Add("Lives", "Player", typeof(SphereCollider), typeof(Text), typeof(Vie));
		GameObject gameOver = Engine.Add("GameOver", "Untagged", typeof(SphereCollider), typeof(Text), typeof(GameOverText));
		Meet(lives, "Ennemy");
		Meet(gameOver, "Ennemy");
		Engine.Wait(0.1f);
		Assert.Equal("Vies x 2", lives.GetComponent<Text>().text);
		Assert.Equal("Game Over", gameOver.GetComponent<Text>().text);
	}
}
