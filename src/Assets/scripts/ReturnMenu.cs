/*
 * On click, plays the button sound and opens a level scene chosen from the saved level, which is
 * read once at Awake, so later changes to the key are not seen.
 */
using UnityEngine;

[System.Serializable]
public class ReturnMenu : MonoBehaviour
{

	[System.NonSerialized]
	public static int level;

	[System.NonSerialized]
	public static int Win;

	public virtual void  Awake (){
		level = PlayerPrefs.GetInt("level");
	}
	
	public virtual void  OnMouseUp (){

		// Needs an AudioSource on the same object; the clip comes from the button field.
		GetComponent<AudioSource>().PlayOneShot(button);

		//selon le niveau actuel, la curseur permet de rejouer un niveau ou de passer au suivant
		if (level == 0) {
			// Level n from 0 to 11 loads "Level n+1", for example level 4 loads Level 5.
			Application.LoadLevel ("Level 1");
		}
		if (level == 1) {
			Application.LoadLevel ("Level 2");
		}
		if (level == 2) {
			Application.LoadLevel ("Level 3");
		}
		if (level == 3) {
			Application.LoadLevel ("Level 4");
		}
		if (level == 4) {
			Application.LoadLevel ("Level 5");
		}
		if (level == 5) {
			Application.LoadLevel ("Level 6");
		}
		if (level == 6) {
			Application.LoadLevel ("Level 7");
		}
		if (level == 7) {
			Application.LoadLevel ("Level 8");
		}
		if (level == 8) {
			Application.LoadLevel ("Level 9");
		}
		if (level == 9) {
			Application.LoadLevel ("Level 10");
		}
		if (level == 10) {
			Application.LoadLevel ("Level 11");
		}
		if (level == 11) {
			Application.LoadLevel ("Level 12");
		}
		// Past level 11 the player returns to Menu; negative levels load nothing.
		if (level > 11) {
			Application.LoadLevel ("Menu");
		}
	}//fin du level

	
	public virtual void  Main (){}

	public AudioClip button;
		
	}
