/*
 * Shows the stored best score on a Text and, through Main, keeps the "scoreMax" key at the higher
 * of the saved score and the previous maximum.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ManagerS : MonoBehaviour
{
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int scoreMax;
	
	[System.NonSerialized]
	public static int printScore;

	Text text;
	
	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));

		score = PlayerPrefs.GetInt("Sauvegarde");
		scoreMax = PlayerPrefs.GetInt("scoreMax");
	}
	
	public virtual void  Update (){
		text.text = "Top : " + PlayerPrefs.GetInt("scoreMax");
	}
	
	/// <summary>
	/// Example: score 7 with scoreMax 5 stores 7, while score 3 keeps 5.
	/// </summary>
	public virtual void  Main (){

		if (score >= scoreMax) {
			PlayerPrefs.SetInt ("scoreMax", score);	
			
		}// fin du if
		if (score < scoreMax) {
			PlayerPrefs.SetInt ("scoreMax", scoreMax);
		}// fin du if
	}

}//fin du script
