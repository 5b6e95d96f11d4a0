/*
 * Opens a share-dialog URL built from the inspector fields when this object is clicked, appending
 * the saved best score "scoreMax" to the description.
 */
using System;
using UnityEngine;

/// <summary>
/// Facebook.
/// </summary>
[Serializable]
public class Facebook : MonoBehaviour
{
	public string AppId;
	public string Link;
	public string PictureUrl;
	public string Name;
	public string Caption;
	public string Description;

	public virtual void Awake()
	{
	}

	public virtual void OnMouseUp()
	{
		// A missing "scoreMax" key reads as 0, so the description then ends in 0.
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id=" + this.AppId + "&link=" + this.Link + "&picture=" + this.PictureUrl + "&name=" + this.Name + "&caption=" + this.Caption + "&description=" + this.Description + PlayerPrefs.GetInt("scoreMax") + "&redirect_uri=" + this.Link);
	}
}
