// Test helper: starts the player as a fresh process would, on a PlayerPrefs file made for the test,
// and runs typed commands through the player's own command code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	static StringWriter output;
	static Dictionary<FieldInfo, object> initial;

	// prefs: lines of the PlayerPrefs file, "KEY int VALUE" or "KEY string VALUE".
	public static void Start(params string[] prefs)
	{
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(Player).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition) continue;
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
			}
		}
		// Static fields back to their values at the process's start; collections start empty.
		foreach (KeyValuePair<FieldInfo, object> p in initial)
			p.Key.SetValue(null, p.Value is ICollection ? Activator.CreateInstance(p.Value.GetType()) : p.Value);
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", path);
		output = new StringWriter();
		Console.SetOut(output);
		Player.Start();
	}

	// Runs the commands and returns what they printed; a script error fails the test.
	public static string Do(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines) Player.Command(line);
		string printed = output.ToString().Substring(from);
		Assert.DoesNotContain("error:", printed);
		return printed;
	}

	// Starts on the save and presses Continue on the title.
	public static void Continue(params string[] prefs)
	{
		Start(prefs);
		Do("click Panel/Buttons/Continue pushButton continue", "wait 1.2");
	}

	public static GameObject Find(string path) { return Player.Find(path); }
	public static bool On(string path) { return Find(path).activeInHierarchy; }
	public static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }
	public static int Int(string key) { return PlayerPrefs.GetInt(key); }
}
