/*
 * Empty component whose only member is an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class PlayerDestroy : MonoBehaviour
{
	public virtual void  Main (){}
}
