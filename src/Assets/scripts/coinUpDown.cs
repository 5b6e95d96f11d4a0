using UnityEngine;

[System.Serializable]
public class coinUpDown : MonoBehaviour
{
	public float speed; //variable de type float qui permet de modifier/faire varier la vitesse 
	public float amplitude; //variable de type float qui permet de modifier/faire varier le mouvement
	
	Vector3 offset; //position de départ qui permet de faire le mouvement de haut en bas.


	public coinUpDown () {
		speed = 3;
amplitude = 0.05f;
	}


	public virtual void  Awake (){offset = transform.position;}
	
	public virtual void  Update (){
		transform.position = new Vector3(0 ,Mathf.Sin(Time.time * (speed))* amplitude, 0f) + offset ;//permet de faire le mouvement pour gagner une vie
		//pour les points déplacer le curseur de haut en bas permet de le faire bouger
	}
	
	public virtual void  Main (){}
}
