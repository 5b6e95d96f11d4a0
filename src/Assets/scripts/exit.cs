/*
 * Closes the application when the object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class exit : MonoBehaviour
{

	public virtual void  OnMouseUp (){
		Application.Quit();
	}//fin du level
	
	public virtual void  Main (){}
}
