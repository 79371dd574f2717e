using System;
using UnityEngine;

/// <summary>
/// The start: loads the menu, then takes a player's commands from standard input, one a line,
/// until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.Levels();
		Host.Do("scene 0");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Host.Do(line);
		}
	}
}
