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
		int aa = UnityEngine.Random.Range(1, 5);

		if(aa == 1) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture1;
		}

		if(aa == 2) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture2;
		}

		if(aa == 3) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture3;
		}

		if(aa == 4) {
			((SpriteRenderer)GetComponent(typeof (SpriteRenderer))).sprite = this.GhostPinkPicture6;
		}

	}

	public virtual void Start()
	{
		InvokeRepeating("Awake", 3f, 3f);
	}
}
