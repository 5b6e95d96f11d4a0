/*
 * Plays level situations through the test engine: objects built with Engine.Add touch through Meet
 * or Engine.Touch, time moves with Engine.Wait, and the checks read PlayerPrefs, the scene and the
 * printed sound, vibration and scene lines.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// The AudioSource lets sounds print, and the SpriteRenderer is the Renderer the death test
	/// expects hidden.
	/// </summary>
	GameObject Doudou()
	{
		return Engine.Add("Doudou", "Player", typeof(ColliderScript), typeof(AudioSource), typeof(SpriteRenderer), typeof(SphereCollider));
	}

	[Fact]
	public void CoinAddsScoreAndCoinAndShowsItsPictureForOneSecond()
	{
		GameObject coin = Meet(Doudou(), "piece");
		Assert.DoesNotContain(coin, Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
		Assert.True(Shows("PiecesScorePicture(Clone)"));
		Assert.Equal(new[] { "sound CoinSon" }, Lines());
		Engine.Wait(1);
		Assert.Equal(10, PlayerPrefs.GetInt("Sauvegarde"));
		Assert.False(Shows("PiecesScorePicture(Clone)"));
	}

	[Theory]
	[InlineData("Shield", 10, "TotalShields", 500, "ShieldScorePicture(Clone)", "sound ShieldSon")]
	[InlineData("Coeur", 50, "TotalHp", 1000, "VietScorePicture(Clone)", "sound VieSon")]
	[InlineData("GreenPotion", 10, "TotalGreenPotion", 500, "GreenPotionScorePicture(Clone)", "sound ShieldSon")]
	public void PotionIsBoughtWithCoins(string tag, int price, string key, int score, string picture, string sound)
	{
		// Giving price + 3 coins, such as 13 for a 10-coin Shield, makes the expected 3 left over
		// prove that exactly the price was taken.
		PlayerPrefs.SetInt("Coins", price + 3);
		GameObject potion = Meet(Doudou(), tag);
		Engine.Wait(0.1f);
		Assert.DoesNotContain(potion, Engine.scene);
		Assert.True(Shows(picture));
		Assert.Equal(new[] { sound }, Lines());
		Assert.Equal(3, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(score, PlayerPrefs.GetInt("Sauvegarde"));
	}

	[Theory]
	[InlineData("Shield", 9, "TotalShields", "NoMoneyBluePotions(Clone)")]
	[InlineData("Coeur", 49, "TotalHp", "NoMoneyRedPotions(Clone)")]
	[InlineData("GreenPotion", 9, "TotalGreenPotion", "NoMoneyGreenPotions(Clone)")]
	public void PotionNeedsEnoughCoins(string tag, int coins, string key, string picture)
	{
		// One coin short of each price, 9 against 10 or 49 against 50, must leave the potion, the
		// coins and the score untouched.
		PlayerPrefs.SetInt("Coins", coins);
		GameObject potion = Meet(Doudou(), tag);
		Engine.Wait(0.1f);
		Assert.Contains(potion, Engine.scene);
		Assert.True(Shows(picture));
		Assert.Empty(Lines());
		Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal(0, PlayerPrefs.GetInt("Sauvegarde"));
	}

	[Theory]
	[InlineData("Ghost", "TotalShields", "sound DeadSon")]
	[InlineData("GreenBloc", "TotalGreenPotion", "sound GreenBlocDestroySon")]
	public void ShieldOrGreenPotionProtectsDoudou(string tag, string key, string sound)
	{
		// With one unit of protection and 2 lives, the enemy is destroyed instead: the protection
		// drops to 0, lives stay at 2 and 1000 points are saved.
		PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.SetInt("TotalHp", 2);
		GameObject enemy = Meet(Doudou(), tag);
		Engine.Wait(1.5f);
		Assert.DoesNotContain(enemy, Engine.scene);
		Assert.Equal(new[] { "vibrate", sound }, Lines());
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Sauvegarde"));
	}

	[Theory]
	[InlineData("Ghost", 0, "Level 1")]
	[InlineData("Murs", 6, "Level 7")]
	[InlineData("GreenBloc", 11, "Level 12")]
	public void DeathReloadsTheLevelOneSecondLater(string tag, int level, string scene)
	{
		// Doudou is hidden and the dead picture shown at once, a life is gone by half a second and
		// the level reloads at one second; level is zero-based, so 6 reloads Level 7.
		PlayerPrefs.SetInt("TotalHp", 2);
		PlayerPrefs.SetInt("level", level);
		GameObject doudou = Doudou();
		Meet(doudou, tag);
		Assert.False(doudou.GetComponent<Renderer>().enabled);
		Assert.True(Shows("DoudouDead(Clone)"));
		Engine.Wait(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(new[] { "vibrate" }, Lines());
		Engine.Wait(0.5f);
		Assert.Equal(new[] { "vibrate", "scene " + scene }, Lines());
	}

	[Theory]
	[InlineData("Ghost", 0, "Menu")]
	[InlineData("Murs", 1, "MenuWin")]
	[InlineData("GreenBloc", 1, "MenuWin")]
	public void LastDeathIsGameOver(string tag, int win, string scene)
	{
		// No TotalHp is saved, so this death is the last one: the score is cleared and SaveWin
		// picks the menu, 0 giving Menu and 1 MenuWin.
		PlayerPrefs.SetInt("SaveWin", win);
		PlayerPrefs.SetInt("Sauvegarde", 700);
		Meet(Doudou(), tag);
		Engine.Wait(1);
		Assert.True(Shows("GameOverPicture(Clone)"));
		Engine.Wait(0.1f);
		Assert.Equal(new[] { "vibrate", "scene " + scene }, Lines());
		Assert.Equal(0, PlayerPrefs.GetInt("TotalHp"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sauvegarde"));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(0, "Stage Complete")]
	[InlineData(11, "lv12Finish")]
	public void EndOfLevelSavesTheNextLevel(int level, string scene)
	{
		PlayerPrefs.SetInt("level", level);
		Meet(Doudou(), "EndLevel");
		Assert.Equal(level + 1, PlayerPrefs.GetInt("level"));
		Assert.Equal(new[] { "scene " + scene }, Lines());
	}

	[Theory]
	[InlineData(typeof(GhostCollider), "TotalShields", "GhostDeadAnime(Clone)", 0.5f)]
	[InlineData(typeof(GreenBlocCollider1), "TotalGreenPotion", "GreenBlocAnime(Clone)", 2)]
	public void GhostAndBlocReactToThePlayer(Type script, string key, string anime, float seconds)
	{
		// The player has no scripts here; without protection the touch prints gameOver, and with
		// one unit saved it shows the death animation, gone after the given seconds.
		GameObject player = Engine.Add("Doudou", "Player", typeof(SphereCollider));
		GameObject enemy = Engine.Add("Enemy", "Ghost", typeof(SphereCollider), script);
		Engine.Wait(0.1f);
		Engine.Touch(player, enemy);
		Assert.Contains("gameOver", Lines());
		PlayerPrefs.SetInt(key, 1);
		Engine.Wait(0.1f);
		Engine.Touch(player, enemy);
		Assert.True(Shows(anime));
		Engine.Wait(seconds);
		Assert.False(Shows(anime));
	}

	[Fact]
	public void DeadDoudouDropsShieldsAndSavesEveryFrame()
	{
		// Adding the object empties TotalShields at once; TotalHp, raised to 5, is written back
		// within the wait to 1, the value saved before the object was added.
		PlayerPrefs.SetInt("TotalShields", 2);
		PlayerPrefs.SetInt("TotalHp", 1);
		Engine.Add("DoudouDead", "Untagged", typeof(DoudouDeadCollider));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalShields"));
		PlayerPrefs.SetInt("TotalHp", 5);
		Engine.Wait(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalHp"));
	}

	[Fact]
	public void GhostPictureChangesEveryThreeSeconds()
	{
		// The sprite names come from the script's picture fields, which AddComponent fills with
		// placeholders named after the fields, so after clearing, the three-second change gives
		// another GhostPinkPicture one.
		GameObject ghost = Engine.Add("Ghost", "Ghost", typeof(SpriteRenderer), typeof(Aleatoire));
		SpriteRenderer sprite = ghost.GetComponent<SpriteRenderer>();
		Assert.StartsWith("GhostPinkPicture", sprite.sprite.name);
		sprite.sprite = null;
		Engine.Wait(3);
		Assert.StartsWith("GhostPinkPicture", sprite.sprite.name);
	}

	[Theory]
	[InlineData(typeof(coinUpDown), 0, 1)]
	[InlineData(typeof(CoinsLeftRight), 1, 0)]
	public void CoinsMoveAroundTheirStart(Type script, int alongX, int alongY)
	{
		GameObject coin = Engine.Add("Coin", "piece", script);
		Engine.Wait(0.5f);
		// The expected position is 0.05 × sin(3t) along x for CoinsLeftRight or y for coinUpDown,
		// with t taken one step before Time.time.
		float shift = Mathf.Sin((Time.time - Time.step) * 3) * 0.05f;
		Assert.Equal(shift * alongX, coin.transform.position.x);
		Assert.Equal(shift * alongY, coin.transform.position.y);
	}

	[Fact]
	public void BoatPlaysItsSoundWhenThePlayerEnters()
	{
		// The Ghost contact plays nothing; only the Player entering plays the boat's sound.
		GameObject boat = Engine.Add("Boat", "Untagged", typeof(SphereCollider), typeof(AudioSource), typeof(BoatSound));
		Meet(boat, "Ghost");
		Meet(boat, "Player");
		Assert.Equal(new[] { "sound bateau" }, Lines());
	}
}
