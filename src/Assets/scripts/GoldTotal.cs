using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GoldTotal : MonoBehaviour
{
	[System.NonSerialized]
	public static int TotalGoldSauvegarde;
	
	Text text;
    

	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));

        //l'objectif est de charger la valeur TotalGoldSauvegarde qui a été sauvegardée.
		TotalGoldSauvegarde = PlayerPrefs.GetInt("GoldSauvegarde");
	}

	public virtual void  Update (){
		text.text = "Emeralds : " + GoldTotal.TotalGoldSauvegarde + "/10";
	}
	
	public virtual void  Main (){}
}
