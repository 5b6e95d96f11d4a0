/*
 * Collects gold: Awake loads the saved total and starts the session count at zero. Touching a
 * Gold-tagged object destroys it, saves total plus session gold, and loads the "GameOver 1" scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gold destroy.
/// </summary>
[Serializable]
public class GoldDestroy : MonoBehaviour
{
	public static int gold;
	public static int TotalGold;
	public static int SaveGold;
	private Text text;
	public int GoldValue = 1;

	public virtual void Awake()
	{
		text = (Text)GetComponent(typeof (Text));
		TotalGold = PlayerPrefs.GetInt("GoldSauvegarde");
		GoldDestroy.gold = 0;
	}

	public virtual void OnTriggerEnter(Collider objectInfo)
	{
		if(objectInfo.gameObject.tag == "Gold") {
			UnityEngine.Object.Destroy(objectInfo.gameObject);
			GoldDestroy.gold += GoldValue;
			// With 20 saved and GoldValue 1, the first pickup stores 21; the sum uses the total
			// read in Awake, not the value just written.
			GoldDestroy.SaveGold = GoldDestroy.gold + GoldDestroy.TotalGold;
			PlayerPrefs.SetInt("GoldSauvegarde", GoldDestroy.SaveGold);
			Application.LoadLevel("GameOver 1");
		}
	}
}
