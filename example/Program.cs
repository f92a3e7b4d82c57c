// The host example: does the engine host's part for the scripts. It loads the main menu, then
// reads one command a line, runs the frames that the command takes and prints the screen.
using System;
using System.Linq;
using UnityEngine;

Engine.build = Scenes.Build;
Engine.Load(0);
Engine.Frame();
PrintScreen();
string line;
while((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	string[] words = line.Trim().Split(' ', 2);
	string argument = words.Length > 1 ? words[1] : "";
	float.TryParse(argument, out float seconds);
	switch(words[0])
	{
		case "type":
			GUI.typed = argument;
			break;
		case "enter":
			Event.current.keyCode = KeyCode.Return;
			break;
		case "click":
			GUI.click = argument;
			break;
		case "fire":
			Input.held.Add("space");
			Engine.Run(seconds);
			break;
		case "left":
		case "right":
			Input.axes["Horizontal"] = words[0] == "left" ? -1 : 1;
			Engine.Run(seconds);
			break;
		case "wait":
			Engine.Run(seconds);
			break;
		default:
			Console.WriteLine("commands: type TEXT, enter, click LABEL, fire SECONDS, left SECONDS, right SECONDS, wait SECONDS, quit");
			continue;
	}
	// One more frame with every key let go: it takes a typed name, Return or a click, and fires a
	// charged shot; a scene it loads gets one frame to draw itself.
	Input.held.Clear();
	Input.axes.Clear();
	int level = Engine.level;
	Engine.Frame();
	if(Engine.level != level)
	{
		Engine.Frame();
	}
	PrintScreen();
}

/// <summary>
/// Prints what the last OnGUI drew, then one line of what the picture shows.
/// </summary>
static void PrintScreen()
{
	Console.WriteLine("----");
	GUI.labels.ForEach(Console.WriteLine);
	GUI.buttons.ForEach(b => Console.WriteLine("[" + b + "]"));
	if(GUI.field != null)
	{
		Console.WriteLine("Name field: " + GUI.field);
	}
	GameObject cannon = GameObject.FindGameObjectWithTag("Player");
	if(cannon == null)
	{
		return;
	}
	GameObject border = Engine.objects.First(o => o.GetComponent(typeof(ScreenBorderController)) != null);
	string standing = string.Join(", ", new string[] { "Green", "Blue", "Orange", "Red", "Yellow" }
		.Select(tag => tag + " " + Engine.objects.Count(o => o.tag == tag && o.rigidbody.isKinematic)));
	Console.WriteLine("cannon x " + cannon.transform.position.x.ToString("0.0") + " (" + cannon.renderer.material.name + "), border "
		+ border.transform.Cast<Transform>().First().renderer.material?.name + ", standing: " + standing
		+ ", bullets " + Engine.objects.Count(o => o.name.StartsWith("Bullet")) + ", pickups " + Engine.objects.Count(o => o.tag == "SpecialScore"));
}
