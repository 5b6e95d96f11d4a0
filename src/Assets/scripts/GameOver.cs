/*
 * Shows "Game Over" on the attached Text when the saved GameOver flag is 1 and clears the text
 * when the flag is 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game over.
/// </summary>
[Serializable]
public class GameOver : MonoBehaviour
{
	private Text text;
	public static int gameOver;

	public virtual void Awake()
	{
		text = (Text)GetComponent(typeof (Text));
		// The flag is read once on wake; any other value leaves the text as it was.
		gameOver = PlayerPrefs.GetInt("GameOver");
	}

	public virtual void Update()
	{
		if(gameOver == 1) {
			text.text = "Game Over";
		}

		if(gameOver == 0) {
			text.text = string.Empty;
		}
	}
}
