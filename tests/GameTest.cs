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
		Console.SetOut(output);
	}

	public string[] Lines()
	{
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
}
