using System;
using UnityEngine;

/// <summary>
/// The start: builds the scenes, runs 3 seconds of game time, prints the menu, delivers the taps
/// given as arguments (Class.Method or Class.Method:N), and prints the menu again.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		GameScene scene = GameScene.Build ();
		EngineHost.Run (3f);
		Console.WriteLine (scene.Describe ());
		if (args.Length == 0) {
			return;
		}
		foreach (string tap in args) {
			Console.WriteLine ("> " + tap);
			scene.Tap (tap);
		}
		Console.WriteLine (scene.Describe ());
	}
}
