/*
 * Loads saved player stats from PlayerPrefs into static fields on Awake, with shields reset to
 * zero. Each frame it writes shields, hp and score back, so changes to those statics persist.
 */
using System;
using UnityEngine;

/// <summary>
/// Doudou dead collider.
/// </summary>
[Serializable]
public class DoudouDeadCollider : MonoBehaviour
{
	public static int shields;
	public static int hp;
	public static int level;
	public static int Coins;
	public static int Win;
	public static int score;
	public static int TotalScore;
	public GameObject GameOverPicture;

	public virtual void Awake()
	{
		Win = PlayerPrefs.GetInt("SaveWin");
		// Shields start each load at zero, and that zero is saved at once.
		shields = 0;
		PlayerPrefs.SetInt("TotalShields", shields);
		hp = PlayerPrefs.GetInt("TotalHp");
		TotalScore = PlayerPrefs.GetInt("scoreSauvegarde");
		score = PlayerPrefs.GetInt("Sauvegarde");
		level = PlayerPrefs.GetInt("level");
		Coins = PlayerPrefs.GetInt("Coins");
	}

	public virtual void start()
	{
		Time.timeScale = 0;
	}

	public virtual void Update()
	{
		PlayerPrefs.SetInt("TotalShields", shields);
		PlayerPrefs.SetInt("TotalHp", hp);
		PlayerPrefs.SetInt("Sauvegarde", score);
	}
}
