/*
 * When clicked, plays a button sound and loads the Menu scene.
 */
using System;
using UnityEngine;

/// <summary>
/// Finish.
/// </summary>
[Serializable]
public class Finish : MonoBehaviour
{
	public AudioClip button;

	public virtual void OnMouseUp()
	{
		GetComponent<AudioSource>().PlayOneShot(this.button);
		Application.LoadLevel("Menu");
	}
}
