// Plays the Unity engine's part for one object with one script, frame by frame.
// dotnet run --project example -- SCRIPT [WIDTHxHEIGHT] [FIELD=VALUE]... [STEP]...
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

class Program
{
	static void Main(string[] args)
	{
		Type type = typeof(MainMenu).Assembly.GetType(args[0], true);
		if (type.IsEnum)
		{
			// WaterQuality has no behaviour: print its levels as the numbers they compare by.
			foreach (object level in Enum.GetValues(type))
			{
				Console.WriteLine(level + " " + Convert.ToInt32(level));
			}
			return;
		}
		List<string> fields = new List<string>(), steps = new List<string>();
		for (int i = 1; i < args.Length; i++)
		{
			string[] size = args[i].Split('x');
			if (size.Length == 2 && int.TryParse(size[0], out int width))
			{
				Screen.width = width;
				Screen.height = int.Parse(size[1]);
			}
			else
			{
				(args[i].Contains('=') ? fields : steps).Add(args[i]);
			}
		}
		MonoBehaviour script = (MonoBehaviour)Activator.CreateInstance(type);
		PlayerLoop.Start(script);
		// Set after Start, as the scene's inspector or another script of the level would.
		foreach (string field in fields)
		{
			string[] pair = field.Split('=');
			if (pair[0] == "position")
			{
				string[] xyz = pair[1].Split(',');
				script.transform.position = new Vector3(float.Parse(xyz[0]), float.Parse(xyz[1]), float.Parse(xyz[2]));
			}
			else if (pair[0] == "level")
			{
				Application.loadedLevel = int.Parse(pair[1]);
			}
			else
			{
				FieldInfo info = type.GetField(pair[0]);
				info.SetValue(script, Convert.ChangeType(pair[1], info.FieldType));
			}
		}
		PlayerLoop.Run(script, steps.ToArray());
		Console.WriteLine("position " + script.transform.position);
	}
}
