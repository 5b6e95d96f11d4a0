/*
 * Shows the saved level plus one, read only once in Awake, so later saves appear only after the
 * object reloads.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintLevel : MonoBehaviour
{
	
	Text text;
	
	[System.NonSerialized]
	public static int level;

	public virtual void  Awake (){
		//initialisation des variables
		text = (Text)GetComponent(typeof(Text));

		// A missing key reads as 0, so the display starts at 1.
		level = PlayerPrefs.GetInt("level") + 1;
	}
	
	public virtual void  Update (){ 
		text.text = string.Empty + PrintLevel.level;
			
	}//fin du update
	
	
	public virtual void  Main (){}
}
