/*
 * Gives each test cleared PlayerPrefs, an empty Engine.scene and captured console output, which
 * Lines splits into printed events; tests run one at a time because all three are shared static
 * state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTest
{
	public StringWriter output = new StringWriter();

	public GameTest()
	{
		PlayerPrefs.DeleteAll();
		Engine.scene.Clear();
		Application.isPlaying = true;
		Console.SetOut(output);
	}

	public string[] Lines()
	{
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	public GameObject Meet(GameObject player, string tag)
	{
		GameObject other = Engine.Add(tag, tag, typeof(SphereCollider));
		Engine.Touch(player, other);
		return other;
	}

	public bool Shows(string name)
	{
		return Engine.scene.Exists(o => o.name == name);
	}
}
