// The start: plays Unity's part and no more. It loads scene 0 and runs frames, reading one command a line:
// "click <field>" or "click <Component>.<field>", "key Escape", "wait <seconds>"; after each it prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static int printed;

	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		// LoadLevel only sets the pending level. The first frame has no objects, so it just loads
		// and builds scene 0 at its end. The second frame runs the new scripts' Start, Update and
		// OnGUI, which fills Engine.drawn before the first Print.
		Engine.Frame();
		Engine.Frame();
		Print();
		string line;
		// Stops when any script has called Application.Quit, which records "quit", or when input
		// ends.
		while (!Engine.events.Contains("quit") && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Console.WriteLine("> " + line);
			if (words.Length == 2 && words[0] == "click")
			{
				// Click already runs one frame with the click held. The frame at the end of the
				// loop then lets a scene that the click loaded run its Start and draw before
				// printing.
				if (!Scenes.Click(words[1]))
					Console.WriteLine("no Rect field " + words[1] + " in this scene");
			}
			else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
			{
				// Engine.Frame clears the key at the end of the frame, so the key counts as
				// pressed for exactly one frame.
				Engine.key = key;
				Engine.Frame();
			}
			else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Engine.Run(seconds);
			else
			{
				Console.WriteLine("commands: click <field>, click <Component>.<field>, key Escape, wait <seconds>");
				// A command that is not understood skips the extra frame and the printout.
				continue;
			}
			Engine.Frame();
			Print();
		}
	}

	static void Print()
	{
		Console.WriteLine("scene " + Engine.scenes[Application.loadedLevel].name + (Time.timeScale == 0 ? ", time stopped" : ""));
		foreach (var d in Engine.drawn)
			Console.WriteLine("  " + d.kind + " " + Name(d.rect) + (string.IsNullOrEmpty(d.text) ? "" : " \"" + d.text + "\""));
		foreach (GameObject o in Engine.objects)
			Console.WriteLine("  object " + o.name + " [" + o.tag + "] at " + o.transform.position);
		// Only events added since the last Print are shown, and repeats are merged: three equal
		// "ad shown" lines print once with " (x3)", in order of first appearance.
		foreach (var e in Engine.events.Skip(printed).GroupBy(e => e))
			Console.WriteLine("  " + e.Key + (e.Count() > 1 ? " (x" + e.Count() + ")" : ""));
		printed = Engine.events.Count;
	}

	static string Name(Rect rect)
	{
		// Turns a drawn rect back into the name of the first Rect field holding an equal value.
		// With no match, it prints the rect's coordinates instead.
		var (component, field) = Scenes.Fields().FirstOrDefault(f => f.field.FieldType == typeof(Rect) && f.field.GetValue(f.component).Equals(rect));
		return field == null ? string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}x{3})", rect.x, rect.y, rect.width, rect.height) : component.GetType().Name + "." + field.Name;
	}
}
