using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a cleared engine and plays through the start's scene builder and
/// command loop, as a player does.</summary>
public abstract class Game : IDisposable
{
	protected Game()
	{
		Host.Reset();
		GoogleIAB.paid = false;
		Host.SceneBuilder = Scenes.Build;
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	protected static void Play(params string[] lines)
	{
		foreach (string line in lines) Player.Run(line);
	}

	/// <summary>What the game printed meanwhile.</summary>
	protected static string Printed(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { play(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	protected static bool Pressed(string name, string parameter = "pressed") { return Find(name).GetComponent<Animator>().GetBool(parameter); }

	/// <summary>A level with its intro panel closed.</summary>
	protected static void StartLevel(string level)
	{
		Host.Load(level);
		Play("click ZombieErklBtn");
	}
}
