/*
 * Shows the stored green potion count on its Text, reread every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintGreenPotion : MonoBehaviour
{

	Text text;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  Update (){ 
		// A missing key reads as 0.
		text.text = string.Empty + PlayerPrefs.GetInt ("TotalGreenPotion");

	}//fin du update


	public virtual void  Main (){}
}
