using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh at MenuScreen with the example's scenes and drives it with the
/// example's commands.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PING_ADDRESS", "127.0.0.1");
		PlayerControl.life = 3;
		PlayerControl.ruongVang = 0;
		GameControler.flag = GameControler.offButton = GameControler.turnOffWin = true;
		GameControler.checkClock = GameControler.checkMusicPlayGame = false;
		CountDownTimer.myTimer = 4f;
		CountDownTimer.flag = false;
		Scenes.Start();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			string answer = Host.Run(command);
			Assert.True(answer.Length == 0 || answer.StartsWith("Scene "), command + ": " + answer);
		}
	}

	/// <summary>Into the platform level by way of the menu and the level select, as a player goes.</summary>
	protected static void Level(bool pastCountdown = true)
	{
		Run("tap Play", "wait 0.1", "tap Level1", "wait 0.1");
		if (pastCountdown)
		{
			Run("wait 3.1");
		}
	}

	protected static GameObject Obj(string name) => Host.Find(name);

	protected static bool Active(string name) => Host.Find(name).activeInHierarchy;

	protected static void Put(string name, float x, float y) => Run(FormattableString.Invariant($"move {name} {x} {y}"));

	protected static int Count(string name) => Engine.objects.Count(go => go.name == name);

	protected static int Logged(string text) => Engine.log.Count(line => line != null && line.Contains(text));

	protected static float Score => GameControler.instanceControler.scoresTotal;

	/// <summary>An object of the scene with a collider and this tag, such as a bullet.</summary>
	protected static GameObject Thing(string tag)
	{
		GameObject go = new GameObject(tag) { tag = tag };
		go.AddComponent<BoxCollider2D>();
		return go;
	}
}
