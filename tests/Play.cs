using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as the start builds it, in a save folder of its own, and reads what the game printed.
public abstract class Play : IDisposable
{
	/// <summary>
	/// Captured at construction, before the constructor redirects the console, so Dispose can
	/// restore it.
	/// </summary>
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Engine.Reset();
		Screen.width = 640;
		Screen.height = 1136;
		// A fresh folder per test keeps one test's saves out of the next.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.systemLanguage = SystemLanguage.English;
		GoogleIAB.purchaseSucceedsForTest = false;
		FacebookAndroid.sessionOpenForTest = false;
		Program.Register();
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Printed { get { return output.ToString(); } }

	protected static void Start(Action beforeMainGame = null)
	{
		Engine.LoadLevel("Loader");
		// Runs once the loader scene is loaded but before time advances into the main game.
		if (beforeMainGame != null) beforeMainGame();
		Engine.Run(1.2f);
	}

	protected static void Tap(float x, float y) { Program.Tap(x, y); }

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static string Text(string label) { return Find<UILabel>(label).UI_Data.Text; }
	protected static string[] Hud() { return new[] { Text("Level"), Text("CoinsCount"), Text("Score") }; }
}
