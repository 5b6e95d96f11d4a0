/*
 * Opens the Game scene when the object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class Menu1 : MonoBehaviour
{
	
	public virtual void  OnMouseUp (){
		Application.LoadLevel("Game");
	}//fin du level
	
	public virtual void  Main (){}
}
