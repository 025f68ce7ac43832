using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays in a folder of its own, so saved settings and games start empty.</summary>
public abstract class GameTest : IDisposable {
	readonly string home = Environment.CurrentDirectory;
	readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest() {
		Directory.CreateDirectory(folder);
		Environment.CurrentDirectory = folder;
	}

	public void Dispose() {
		Environment.CurrentDirectory = home;
		Directory.Delete(folder, true);
	}

	/// <summary>What the host prints for these commands, one after the other.</summary>
	protected static string Do(params string[] commands) {
		StringBuilder o = new StringBuilder();
		foreach (string c in commands) {
			o.Append(Game.Do(c));
		}
		return o.ToString();
	}

	protected static Ship Player { get { return GameCamera.playerGO.GetComponent<Ship>(); } }

	/// <summary>A new game up to its first level running.</summary>
	protected static void PlayFirstLevel() {
		Game.Start();
		Do("click Start new game", "click Go!");
		Assert.Equal(1, levels.menuState);
	}
}
