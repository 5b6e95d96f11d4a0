/*
 * On contact with the player, spawns a half-second death animation if the saved shield count is
 * positive, and otherwise only logs a message.
 */
using System;
using UnityEngine;

/// <summary>
/// Ghost collider.
/// </summary>
[Serializable]
public class GhostCollider : MonoBehaviour
{
	public GameObject GhostDeadAnime;
	public static int shield;

	public virtual void Awake()
	{
	}

	public virtual void OnTriggerEnter(Collider objectInfo)
	{
		if(objectInfo.gameObject.tag == "Player") {
			if(shield > 0) {
				GameObject tempGhostDeadAnime = (GameObject)UnityEngine.Object.Instantiate(GhostDeadAnime, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempGhostDeadAnime, 0.5f);
				print("animation");
			} else {
				print("gameOver");
			}
		}
	}

	public virtual void Update()
	{
		// Polls TotalShields each frame, the key ColliderScript saves its shield count to.
		shield = PlayerPrefs.GetInt("TotalShields");
	}
}
