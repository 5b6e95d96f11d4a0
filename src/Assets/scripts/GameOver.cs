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
	public static int z;

	public virtual void Awake()
	{
		text = (Text)GetComponent(typeof (Text));
		z = PlayerPrefs.GetInt("GameOver");
	}

	public virtual void Update()
	{
		if(z == 1) {
			text.text = "Game Over";
		}

		if(z == 0) {
			text.text = string.Empty;
		}
	}
}
