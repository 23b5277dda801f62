using System;
using UnityEngine;

/// <summary>
/// The Unity player's part: starts the game at its first scene, then runs the typed commands, one
/// a line, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Start();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
