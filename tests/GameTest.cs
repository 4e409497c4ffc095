using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

	// The game's writable static fields as a new process has them, taken before any test runs.
	static readonly Dictionary<FieldInfo, object> firstValues = typeof(GameManager).Assembly.GetTypes()
		.Where(type => !type.ContainsGenericParameters)
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.ToDictionary(field => field, field => Copy(field.GetValue(null)));

	static object Copy(object value) => value is Array array ? array.Clone()
		: value is IList list && value.GetType().IsGenericType ? Activator.CreateInstance(value.GetType(), list) : value;

	/// <summary>As a new process would: no objects, and the game's static fields at their first values.</summary>
	static void NewRun()
	{
		Host.Reset();
		foreach (var first in firstValues)
			first.Key.SetValue(null, Copy(first.Value));
	}

	protected static PlayerData Record => SingeltonBase<PlayerDataController>.Instance.playerData;
	protected static GameManager.GameState Current => SingeltonBase<GameManager>.Instance.GetCurrentGameState();
	protected static string Text(string name) => Host.Find(name).GetComponent<UILabel>().text;
	protected static bool Shown(string name) => Host.Find(name) != null;

	/// <summary>How long the game runs after each tap.</summary>
	protected virtual float TapSeconds => 0.1f;

	/// <summary>NGUI's click on the active object of that name, as the example's tap.</summary>
	protected void Tap(string name)
	{
		Assert.True(UICamera.Click(Host.Find(name)), name);
		Host.Run(TapSeconds);
	}

	public void Dispose()
	{
		Host.Reset();
		Directory.Delete(data, true);
	}
}
