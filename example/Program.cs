/*
 * Reads commands from standard input, one a line, and drives Engine with them until input ends or
 * Application.isPlaying turns false. add creates a named, tagged object with the listed
 * components, touch and click send trigger and mouse messages, wait advances the clock, and show
 * prints each object's position with its text or sprite name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The host: plays the Unity engine's part, one command a line from standard input.
public class Program
{
	public static void Main()
	{
		string line;
		while(Application.isPlaying && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Catching here keeps one bad command, such as a non-numeric wait, from ending the
			// session; only the exception message is printed.
			try {
				Run(words);
			} catch(Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}

	static void Run(string[] words)
	{
		if(words.Length == 0) {
			return;
		}
		if(words[0] == "add" && words.Length >= 3) {
			List<Type> componentTypes = new List<Type>();
			for(int i = 3; i < words.Length; i++) {
				// Each name is looked up as given in ColliderScript's assembly, then with a
				// UnityEngine prefix, then with a UnityEngine.UI prefix, so "Text" falls through
				// to UnityEngine.UI.Text.
				Type componentType = typeof(ColliderScript).Assembly.GetType(words[i]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + words[i]) ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + words[i]);
				// One unknown or non-Component name rejects the whole command, so no object is
				// created.
				if(componentType == null || !componentType.IsSubclassOf(typeof(Component))) {
					Console.WriteLine("unknown component " + words[i]);
					return;
				}
				componentTypes.Add(componentType);
			}
			Engine.Add(words[1], words[2], componentTypes.ToArray());
		} else if(words[0] == "touch" && words.Length == 3) {
			GameObject a = Find(words[1]);
			GameObject b = Find(words[2]);
			if(a != null && b != null) {
				Engine.Touch(a, b);
			}
		} else if(words[0] == "click" && words.Length == 2) {
			GameObject gameObject = Find(words[1]);
			if(gameObject != null) {
				Engine.Click(gameObject);
			}
		} else if(words[0] == "wait" && words.Length == 2) {
			Engine.Wait(float.Parse(words[1]));
		} else if(words[0] == "show") {
			foreach(GameObject gameObject in Engine.scene) {
				Vector3 position = gameObject.transform.position;
				string shown = gameObject.name + " (" + position.x + ", " + position.y + ", " + position.z + ")";
				Text text = gameObject.GetComponent<Text>();
				SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
				if(text != null) {
					shown += " " + text.text;
				} else if(spriteRenderer != null && spriteRenderer.sprite != null) {
					shown += " " + spriteRenderer.sprite.name;
				}
				Console.WriteLine(shown);
			}
		} else {
			Console.WriteLine("unknown command " + string.Join(" ", words));
		}
	}

	static GameObject Find(string name)
	{
		// With duplicate names the first added object is used; a miss is reported and the caller
		// drops the command.
		GameObject gameObject = Engine.scene.Find(o => o.name == name);
		if(gameObject == null) {
			Console.WriteLine("unknown object " + name);
		}
		return gameObject;
	}
}
