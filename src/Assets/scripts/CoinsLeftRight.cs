/*
 * Sways the object sideways around the position it had in Awake.
 */
using System;
using UnityEngine;

/// <summary>
/// Coins left right.
/// </summary>
[Serializable]
public class CoinsLeftRight : MonoBehaviour
{
	public float speed = 3;
	public float amplitude = 0.05f;
	private Vector3 offset;

	public virtual void Awake()
	{
		offset = this.transform.position;
	}

	public virtual void Update()
	{
		// x stays within offset.x ± amplitude; y and z never change.
		this.transform.position = new Vector3(Mathf.Sin(Time.time * speed) * amplitude, 0, 0) + offset;
	}
}
