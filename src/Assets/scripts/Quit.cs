/*
 * On click, opens the scene picked by the saved level, which is read once at Awake.
 */
using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour
{
	[System.NonSerialized]
	public static int level;

	
	public virtual void  Awake (){
		level = PlayerPrefs.GetInt("level");
	}
	
	public virtual void  OnMouseUp (){
	
	// Level 0 goes to Menu, 1 to Level 2, 2 to Level 3, above 2 to GameOver; negative values load
	// nothing.
	if (level == 0) {
			Application.LoadLevel ("Menu");
		}
		if (level == 1) {
			Application.LoadLevel ("Level 2");
		}
		if (level == 2) {
			Application.LoadLevel ("Level 3");
		}
		if (level > 2) {
			Application.LoadLevel ("GameOver");
		}

	//fin du level
	}
	
	public virtual void  Main (){}
}
