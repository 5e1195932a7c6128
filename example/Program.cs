// The example host: builds the scenes, starts at MenuScreen and runs one command a line from
// standard input (see README.md). Log lines print as they happen.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		if (Environment.GetEnvironmentVariable("UNITY_PING_ADDRESS") == null)
		{
			Environment.SetEnvironmentVariable("UNITY_PING_ADDRESS", "127.0.0.1");
		}
		Scenes.Start();
		Console.WriteLine("Scene " + Application.loadedLevelName);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string answer = Host.Run(line);
			if (answer.Length > 0)
			{
				Console.WriteLine(answer);
			}
		}
	}
}
