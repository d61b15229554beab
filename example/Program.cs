// The start of Penguin's Revenge: builds level 0 and reads commands (see README) from standard input,
// or from the file named as the argument, until the input ends or the game quits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Player.PrefsFile = "penguinsrevenge.prefs";
		Player.Start();
		string line;
		while (!Engine.Quit && (line = input.ReadLine()) != null)
			Player.Do(line);
	}
}
