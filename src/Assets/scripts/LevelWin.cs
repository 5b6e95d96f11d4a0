using UnityEngine;

[System.Serializable]
public class LevelWin : MonoBehaviour
{
	[System.NonSerialized]
	public static int Win;

	public virtual void  Awake (){

		//badge permettant de valider les 10 level
		Win = 1;
		PlayerPrefs.SetInt("SaveWin", Win);
	}

	public virtual void  Main (){}
}
