using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintShield : MonoBehaviour
{
	
	Text text;
	
	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  Update (){ 
		//permet d'actualiser le bouclier actuel

		text.text = string.Empty + PlayerPrefs.GetInt("TotalShields");

	
	}//fin du update
	
	
	public virtual void  Main (){}
}
