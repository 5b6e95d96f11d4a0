/*
 * Writes "Game Over" into the attached Text once an object tagged Ennemy enters this object's
 * trigger; nothing in this class clears it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game over text.
/// </summary>
[Serializable]
public class GameOverText : MonoBehaviour
{
	private Text text;

	public virtual void Awake()
	{
		this.text = (Text)GetComponent(typeof (Text));
	}

	public virtual void OnTriggerEnter(Collider objectInfo)
	{
		if(objectInfo.gameObject.tag == "Ennemy") {
			text.text = "Game Over";
		}
	}
}
