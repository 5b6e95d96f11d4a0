using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintPieces : MonoBehaviour
{
	
	Text text;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  Update (){
		text.text = string.Empty + PlayerPrefs.GetInt("Coins"); //affichage du texte à l'écran avec les pièces.

	}//fin du update


	public virtual void  Main (){}
}
