/*
 * Waits five seconds after start, then opens Menu, or MenuWin if the SaveWin key holds 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuLoad : MonoBehaviour
{
	[System.NonSerialized]
	public static int Win;
	
	public virtual void  Awake (){
		Win = PlayerPrefs.GetInt("SaveWin");
		print (Win);
	}
	
	public virtual IEnumerator  Start (){
		// Values other than 0 or 1 load no scene.
		if (Win == 0) {
			yield return new WaitForSeconds (5);
			Application.LoadLevel ("Menu");
		}
		if (Win == 1) {
			yield return new WaitForSeconds (5);
			Application.LoadLevel ("MenuWin");
		}
	}
	

	public virtual void  Main (){}
}
