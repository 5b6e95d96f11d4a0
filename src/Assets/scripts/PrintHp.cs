using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintHp : MonoBehaviour
{

	Text text;

	[System.NonSerialized]
	public static int hp;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  Update (){ 

		//empecher l'apparition d'un trop grand chiffre;
		hp= PlayerPrefs.GetInt ("TotalHp");

		if (hp <= 0) {
			text.text = "0";
		}
		if (hp > 0) {
			text.text = string.Empty + PlayerPrefs.GetInt ("TotalHp");
		}
	}//fin du update


	public virtual void  Main (){}
}
