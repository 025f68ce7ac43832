using System;
using System.Collections.Generic;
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

	/// <summary>An enemy of that type handed out by the level schedule's own spawn, at x, z.</summary>
	protected static Ship Spawn(int type, float x, float z, string level) {
		new shipSpawn(0f, type, new Vector2(x, z), 0, 0, level, -1f).spawn();
		return weapons.enemyShips[type, weapons.enemiesIts[type] - 1].GetComponent<Ship>();
	}

	/// <summary>A saved game after winning the given number of levels, as the game writes it.</summary>
	protected static void SavedGame(int level, int score, int weaponMain) {
		List<string> keys = new List<string> {
			"level=" + level, "csNumber=" + level, "score=" + score, "killsPowerup=0",
			"wLeft=-1", "wMain=" + weaponMain, "wRight=-1"
		};
		for (int i = 0; i < 10; i++) {
			keys.Add("wLvl" + i + "=" + (i <= weaponMain ? 0 : -1));
		}
		for (int i = 0; i < 5; i++) {
			keys.Add("sUp" + i + "=0");
		}
		File.WriteAllLines("PlayerPrefs.txt", keys);
	}

	/// <summary>A new game up to its first level running.</summary>
	protected static void PlayFirstLevel() {
		Game.Start();
		Do("click Start new game", "click Go!");
		Assert.Equal(1, levels.menuState);
	}
}
