using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and its own data folder, with the views registered,
/// and drives the game as the example does.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		NewRun();
		Directory.CreateDirectory(data);
		Host.PersistentDataPath = data;
		Views.RegisterAll();
	}

	/// <summary>Starts the game as the example does: the menu scene, then half a second of frames.</summary>
	protected void StartGame()
	{
		Host.LoadScene(Constants.SCENE_MENU);
		Host.Run(0.5f);
	}

	/// <summary>Ends the run and starts a new one on the same data folder.</summary>
	protected void Restart()
	{
		NewRun();
		StartGame();
	}

	/// <summary>As a new process would: no objects, and the game's static fields at their first values.</summary>
	static void NewRun()
	{
		Host.Reset();
		foreach (Type type in typeof(GameManager).Assembly.GetTypes())
			if (!type.ContainsGenericParameters && type.TypeInitializer != null)
				type.TypeInitializer.Invoke(null, null);
	}

	protected static PlayerData Record => SingeltonBase<PlayerDataController>.Instance.playerData;

	public void Dispose()
	{
		Host.Reset();
		Directory.Delete(data, true);
	}
}
