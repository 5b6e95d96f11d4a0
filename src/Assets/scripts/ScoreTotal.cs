using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScoreTotal : MonoBehaviour
{
	[System.NonSerialized]
	public static int TotalScoreSauvegarde;
	
	Text text;
	

	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));
		
		//l'objectif est de charger la valeur TotalScore qui a été sauvegardée.
		TotalScoreSauvegarde = PlayerPrefs.GetInt("scoreSauvegarde");
	}

	
	public virtual void  Update (){
		text.text = "Total coins : " + ScoreTotal.TotalScoreSauvegarde;
	}
	
	public virtual void  Main (){}
}
