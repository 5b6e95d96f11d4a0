/*
 * Plays the assigned clip once on this object's AudioSource whenever an object tagged Player
 * enters its trigger.
 */
using System;
using UnityEngine;

/// <summary>
/// Boat sound.
/// </summary>
[Serializable]
public class BoatSound : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objectInfo)
	{
		if(objectInfo.gameObject.tag == "Player") {
			GetComponent<AudioSource>().PlayOneShot(this.bateau);
		}
	}

	public AudioClip bateau;
}
