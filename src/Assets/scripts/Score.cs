/*
 * Shows "Coins : " with the Sauvegarde value read once at Awake, so later saves appear only after
 * the object is reloaded.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Score : MonoBehaviour
{
	
	[System.NonSerialized]
	public static int Sauvegarde;

	Text text;

	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));
		Sauvegarde = PlayerPrefs.GetInt("Sauvegarde");
	}

	public virtual void  Update (){
		text.text = "Coins : " + Sauvegarde;
	}
	
	public virtual void  Main (){}
}
