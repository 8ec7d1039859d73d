using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The host launched with a prefs file of its own, its printed output captured. Disposing fails the
/// test if the game logged an error.
/// </summary>
sealed class Session : IDisposable
{
	public readonly string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	public Session ()
	{
		Console.SetOut (output);
		Relaunch ();
	}

	/// <summary>A later launch, reading back what was saved.</summary>
	public void Relaunch ()
	{
		if (File.Exists (prefs))
			PlayerPrefs.Save ();
		Shell.Launch (prefs, 1280, 720);
	}

	/// <summary>Runs the host's input lines and returns what they printed.</summary>
	public string Do (params string[] lines)
	{
		int start = output.GetStringBuilder ().Length;
		foreach (string line in lines)
			Shell.Execute (line);
		return output.ToString ().Substring (start);
	}

	public GameObject Obj (string name)
	{
		return Shell.Find (name);
	}

	public T Get<T> (string name) where T : Component
	{
		return Shell.Find (name).GetComponent<T> ();
	}

	public PersistentDataScript Data { get { return Get<PersistentDataScript> ("PersistentData"); } }

	/// <summary>Loads stage N (level N+1) and lets it start.</summary>
	public void Stage (int stage)
	{
		Application.LoadLevel (stage + 1);
		Do ("wait 0.1");
	}

	public string Car (string trigger)
	{
		return Do ("send Player_Truck OnTriggerEnter " + trigger);
	}

	/// <summary>Checkpoint 1, the seconds given, then checkpoints 2 and 3 (the finish).</summary>
	public void Race (float seconds)
	{
		Car ("Checkpoint1");
		Do ("wait " + seconds);
		Car ("Checkpoint2");
		Car ("Checkpoint3");
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		File.Delete (prefs);
		Assert.Equal (0, Engine.errors);
	}
}
