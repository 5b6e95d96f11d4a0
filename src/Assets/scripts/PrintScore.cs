using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintScore : MonoBehaviour
{
	
	Text text;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){ //cette fonction permet de print le score en jouant
		text.text = "Score : " +  PlayerPrefs.GetInt("Sauvegarde"); //affichage du texte à l'écran avec le score.
		
	}//fin du update
	
	public virtual void  Main (){}
}
