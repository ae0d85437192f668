using System;
using System.Globalization;
using UnityEngine;

// The game's start: builds the scene, runs its first frame, then one line a command:
// "click <name or number>" clicks a shown object for one frame, "wait <seconds>" runs frames.
public static class Program
{
	public static void Main()
	{
		Console.Write(Start());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Command(line));
		}
	}

	public static string Start()
	{
		GrillScene.Build();
		Engine.Frame(null);
		return Engine.View();
	}

	public static string Command(string line)
	{
		var words = line.Trim().Split(' ', 2);
		float seconds;
		if (words.Length == 2 && words[0] == "click")
		{
			var shown = Engine.Shown();
			int number;
			var target = int.TryParse(words[1], out number) && number >= 1 && number <= shown.Count ? shown[number - 1] : shown.Find(gameObject => gameObject.name == words[1]);
			if (target == null)
			{
				return "Nothing shown is called \"" + words[1] + "\".\n";
			}
			Engine.Frame(target);
		}
		else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0)
		{
			for (int frame = 0; frame < Math.Round(seconds / Engine.step); frame++)
			{
				Engine.Frame(null);
			}
		}
		else
		{
			return "Type \"click <name or number>\" or \"wait <seconds>\".\n";
		}
		return Engine.View();
	}
}
