using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintScoreMax : MonoBehaviour
{

	Text text;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}

	public virtual void  Start (){

	}
	
	public virtual void  Update (){ //cette fonction permet de print le meilleur score
		text.text = "Top: " +  PlayerPrefs.GetInt("scoreMax"); //affichage du texte à l'écran avec le score.

	}//fin du update

	public virtual void  Main (){}
}
