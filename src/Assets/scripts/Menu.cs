/*
 * Writes its static stats into the saved prefs when loaded, then opens the Game scene on a mouse
 * click.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
	
	[System.NonSerialized]
	public static int hp = 3;
	
	[System.NonSerialized]
	public static int shields;
	
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int level;

	/// <summary>
	/// With untouched statics this stores 3 hp and 0 for shields, score and level.
	/// </summary>
	public virtual void  Awake (){

		PlayerPrefs.SetInt("TotalShields", shields);
		PlayerPrefs.SetInt("TotalHp", hp);
		PlayerPrefs.SetInt("Sauvegarde", score);
		PlayerPrefs.SetInt("level", level);
	}

	public virtual void  OnMouseUp (){
		Application.LoadLevel("Game");
	}//fin du level

	public virtual void  Main (){}
}

//fin du script
