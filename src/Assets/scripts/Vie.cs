/*
 * Counts lives from 3, removing one for each trigger entered by an object tagged Ennemy, and shows
 * the count every frame.
 */
using UnityEngine;
using UnityEngine.UI;
	
[System.Serializable]
public class Vie : MonoBehaviour
{
	public int vies;
	Text text;

	public  Vie (){
	vies = 3;
 }	

	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));
	}
	
	public virtual void  OnTriggerEnter ( Collider objectInfo  ) {
		//Affichage des collisions avec l'ennemi 
		if (objectInfo.gameObject.tag == "Ennemy") {
			// There is no lower bound, so the count can go below zero.
			vies -= 1;
				}		
	}
	
	public virtual void  Update (){
		text.text = "Vies x " + vies;
	}
	
	public virtual void  Main (){}
}
