/*
 * When a Player-tagged collider enters the trigger, spawns a GreenBlocAnime copy for two seconds
 * if the stored green potion count is positive, otherwise only logs gameOver.
 */
using UnityEngine;

[System.Serializable]
public class GreenBlocCollider1 : MonoBehaviour
{
	
	public GameObject GreenBlocAnime;
	
	[System.NonSerialized]
	public static int GreenPotion;
	

	public virtual void  Awake (){}
	
	public virtual void  OnTriggerEnter ( Collider objectInfo  ) {
		if(objectInfo.gameObject.tag=="Player"){
			//si j'ai une potion donc je devient invinsible
			if (GreenPotion > 0) {
				GameObject tempGreenBlocAnime = Instantiate (GreenBlocAnime, transform.position, transform.rotation) as GameObject;
				Destroy (tempGreenBlocAnime, 2);
			} else {
				print ("gameOver");
			}
		}

	}
	
	public virtual void  Update (){
		// Reread every frame, so a potion count saved elsewhere applies on the next trigger.
		GreenPotion = PlayerPrefs.GetInt("TotalGreenPotion");
	}

	public virtual void  Main (){}
}
