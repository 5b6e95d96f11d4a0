/*
 * Shows saved hp plus saved shields as a sum on the attached Text, and writes that sum back as the
 * saved hp every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bonus vie.
/// </summary>
[Serializable]
public class BonusVie : MonoBehaviour
{
	private Text text;
	public static int hp;
	public static int shield;
	public static int result;

	public virtual void Start()
	{
		// Both counts are read once here; with 2 hp and 3 shields saved, Update shows "2 + 3 = 5"
		// and stores 5 as TotalHp.
		shield = PlayerPrefs.GetInt("TotalShields");
		hp = PlayerPrefs.GetInt("TotalHp");
		text = (Text)GetComponent(typeof (Text));
	}

	public virtual void Update()
	{
		result = shield + hp;
		PlayerPrefs.SetInt("TotalHp", result);
		text.text = string.Empty + hp + " + " + shield + " = " + result;
	}
}
