/*
 * Swaps the attached SpriteRenderer's sprite for one of four assigned sprites, picked at random
 * when the object wakes and again every three seconds, because Start schedules Awake to repeat.
 */
using System;
using UnityEngine;

/// <summary>
/// Aleatoire.
/// </summary>
[Serializable]
public class Aleatoire : MonoBehaviour
{
	public Sprite GhostPinkPicture1;
	public Sprite GhostPinkPicture2;
	public Sprite GhostPinkPicture3;
	public Sprite GhostPinkPicture6;

	public virtual void Awake()
	{
		// The integer overload excludes the upper bound, so choice is 1 to 4 and exactly one
		// branch fires; a draw of 4 selects GhostPinkPicture6.
		int choice = UnityEngine.Random.Range(1, 5);

		if(choice == 1) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture1;
		}

		if(choice == 2) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture2;
		}

		if(choice == 3) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture3;
		}

		if(choice == 4) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture6;
		}

	}

	public virtual void Start()
	{
		InvokeRepeating("Awake", 3f, 3f);
	}
}
