/*
 * Resets the saved game stats from its static fields when the scene loads, then starts Level 1
 * with a button sound on click.
 */
using UnityEngine;

[System.Serializable]
public class Start : MonoBehaviour
{
	[System.NonSerialized]
	public static int hp = 2;
	
	[System.NonSerialized]
	public static int shields;
	
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int level;
	
	[System.NonSerialized]
	public static int Coins;
	
	[System.NonSerialized]
	public static int GreenPotion;


	public virtual void  Awake (){
		//Stat when beginning the jeu!
		PlayerPrefs.SetInt("TotalShields", shields);
		// With untouched statics this stores 2 hp and 0 for shields, score, level, coins and green
		// potions.
		PlayerPrefs.SetInt("TotalHp", hp);
		PlayerPrefs.SetInt("Sauvegarde", score);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt ("Coins", Coins);
		PlayerPrefs.SetInt ("TotalGreenPotion", GreenPotion);

	}
	
	public virtual void  OnMouseUp (){
		Application.LoadLevel("Level 1");
		// Needs an AudioSource on the same object.
		GetComponent<AudioSource>().PlayOneShot(button);
	}//fin du level
	
	public virtual void  Main (){}

	public AudioClip button;
}
