// Starts the game as the Unity host would: loads the scene, then plays each command typed as frames.
using System;
using System.Linq;
using UnityEngine;

Scene.Start(int.Parse(args[0]), int.Parse(args[1]));
string line;
while ((line = Console.ReadLine()) != null)
{
	var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try
	{
		var n = word.Skip(1).Select(float.Parse).ToArray();
		switch (word[0])
		{
			case "tap": Scene.Tap(n[0], n[1]); break;
			case "drag": Scene.Drag(n[0], n[1], n[2], n[3]); break;
			case "wait": Scene.Wait(n[0]); break;
			// Two frames: the one that reloads the scene, and the new scene's first.
			case "fall": Scene.manager.transform.position = new Vector3(0, -11, 0); Scene.Wait(2 * Scene.Frame); break;
			case "complete": SubMissionManager.MissionState = 1; Scene.Wait(Scene.Frame); break;
			default: throw new FormatException();
		}
	}
	catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
	{
		Console.WriteLine("can't read: " + line);
		continue;
	}
	Console.WriteLine(Scene.State());
}
