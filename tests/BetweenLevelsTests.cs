using System.IO;
using UnityEngine;
using Xunit;

public class BetweenLevelsTests : GameTest {
	static void KillTheBoss() {
		Spawn(5, 0f, 8f, "boss0").damage(100000f);
	}

	[Fact]
	public void KillingTheBossEndsTheLevelIntoTheNextCutsceneAndTheArmory() {
		PlayFirstLevel();
		Do("wait 1");
		KillTheBoss();
		Do("wait 3.9");
		Assert.Equal(1, levels.menuState);
		string cutscene = Do("wait 0.2", "wait 1");
		Assert.Contains("You destroyed the wrong guy!", cutscene);
		Assert.Contains("music lightness", cutscene);
		Assert.Contains("level=1", File.ReadAllText("PlayerPrefs.txt"));
		string armory = Do("click Go!", "wait 1");
		Assert.Contains("label \"Credits: ", armory);
		Assert.Contains("button gui_upg_icon_ship_damage", armory);
		Do("click Go!");
		Assert.Equal(1, levels.menuState);
		Assert.Equal(1, levels.level);
	}

	[Fact]
	public void DyingGivesGameOverWithTheSavedStatsAndTryAgainReplaysTheLevel() {
		SavedGame(1, 300, 1);
		Game.Start();
		Do("click Continue", "click Go!", "click Go!");
		Assert.Equal(1, levels.menuState);
		levels.score = 999;
		Player.damage(1000f);
		Do("wait 3.9");
		Assert.DoesNotContain("Game over.", Do("wait 0.05"));
		Assert.Contains("Game over.", Do("wait 0.2"));
		Assert.Equal(1, levels.level);
		Assert.Equal(300, levels.score);
		Assert.Contains("You destroyed the wrong guy!", Do("click Try again"));
		Do("click Go!", "click Go!");
		Assert.Equal(1, levels.menuState);
		Assert.Equal(1, levels.level);
	}

	[Fact]
	public void GameOverWithoutASaveStartsOverFromTheFirstCutscene() {
		PlayFirstLevel();
		Player.weaponLevels[1] = 2;
		Player.damage(1000f);
		Assert.Contains("Game over.", Do("wait 4.2"));
		Assert.Equal(0, levels.level);
		Assert.Equal(-1, Player.weaponLevels[1]);
		Assert.Contains("Hey, baby!", Do("click Try again"));
		Do("click Go!");
		Assert.Equal(1, levels.menuState);
	}

	[Fact]
	public void StartNewGameForgetsTheLastGameAndOpensTheFirstCutscene() {
		SavedGame(2, 500, 1);
		Game.Start();
		Do("click Continue", "click Go!", "click Go!");
		Player.damage(1000f);
		Do("wait 4.2", "click Back to menu");
		string cutscene = Do("click Start new game");
		Assert.Contains("Hey, baby!", cutscene);
		Assert.Contains("box portrait_billy", cutscene);
		Assert.Contains("box portrait_operator", cutscene);
		Assert.False(PlayerPrefs.HasKey("level"));
		Assert.Equal(0, levels.score);
		Assert.Equal(0, Player.weapon_main);
		Assert.Equal(-1, Player.weaponLevels[1]);
		Do("click Go!");
		Assert.Equal(1, levels.menuState);
		Assert.Equal(0, levels.level);
	}

	[Fact]
	public void TheArmorySellsUpgradesAndInstallsWeapons() {
		SavedGame(1, 500, 1);
		Game.Start();
		Do("click Continue", "click Go!");
		string armory = Do("wait 1");
		Assert.Contains("label \"Credits: 500\"", armory);
		Assert.Contains("label \"80\" [8,106,128,48]", armory);

		Assert.Contains("Upgrade Damage \n to level 1 for 80 credits?", Do("click gui_upg_icon_ship_damage"));
		Do("click Back");
		Assert.Equal(0, Player.shipUpgrades[0]);
		Do("click gui_upg_icon_ship_damage");
		Assert.Contains("Damage upgraded to level 1", Do("click Yes"));
		Assert.Equal(1, Player.shipUpgrades[0]);
		Assert.Equal(420, levels.score);

		Do("tap 216 774", "click Yes");
		Assert.Equal(70, levels.score);
		Assert.Equal(6, Player.weapon_left);
		Assert.Contains("You cant yet afford it", Do("click gui_upg_icon_ship_damage"));
		Assert.Equal(1, Player.shipUpgrades[0]);

		Assert.Contains("Spread Pulser installed", Do("click gui_upg_icon_w1"));
		Assert.Equal(1, Player.weapon_main);
		Assert.Contains("You havent yet picked this weapon up", Do("click gui_upg_icon_w2"));
		Assert.Equal(1, Player.weapon_main);

		Do("click Go!");
		Assert.Equal(1, levels.menuState);
	}

	[Fact]
	public void SideWeaponsAreInstalledLeftOrRightAndMovedNotDoubled() {
		SavedGame(1, 500, 0);
		Game.Start();
		Do("click Continue", "click Go!", "tap 72 774", "click Yes");
		Assert.Equal(5, Player.weapon_left);
		Assert.Equal(-1, Player.weapon_right);
		Assert.Contains("Antiprojectile laser moved", Do("tap 72 1072"));
		Assert.Equal(-1, Player.weapon_left);
		Assert.Equal(5, Player.weapon_right);
		Assert.Contains("Antiprojectile laser moved", Do("tap 72 928"));
		Assert.Equal(5, Player.weapon_left);
		Assert.Equal(-1, Player.weapon_right);
		Assert.Contains("You havent yet purchased this weapon", Do("tap 200 1072"));
		Assert.Equal(-1, Player.weapon_right);
	}

	[Fact]
	public void PricesGrowWithTheLevelWithinTheirBounds() {
		SavedGame(1, 0, 0);
		Game.Start();
		Do("click Continue");
		Player.shipUpgrades[0] = 3;
		Player.weaponLevels[6] = 3;
		Player.weaponLevels[7] = 0;
		string armory = Do("click Go!");
		Assert.Contains("label \"330\" [8,106,128,48]", armory);
		Assert.Contains("label \"80\" [296,106,128,48]", armory);
		Assert.Contains("label \"190\" [8,816,128,48]", armory);
		Assert.Contains("label \"600\" [152,816,128,48]", armory);
		Assert.Contains("label \"160\" [296,816,128,48]", armory);
	}

	[Fact]
	public void ContinueLoadsTheSaveAndShowsItsCutscene() {
		SavedGame(2, 250, 1);
		string menu = Game.Start();
		Assert.Contains("button \"Continue\"", menu);
		Assert.Contains("button \"Get full version\"", menu);
		Assert.Contains("He-he, that pirate was an easy target", Do("click Continue"));
		Assert.Equal(2, levels.level);
		Assert.Equal(250, levels.score);
		Assert.Equal(1, Player.weapon_main);
	}

	[Fact]
	public void SavedStatsComeBackWhole() {
		PlayFirstLevel();
		levels.level = 3;
		levels.cutsceneNumber = 4;
		levels.score = 77;
		levels.killsPowerup = 5;
		Player.weapon_left = 7;
		Player.weapon_right = 9;
		Player.weaponLevels[9] = 2;
		Player.shipUpgrades[4] = 3;
		GameCamera.savePlayerStats();
		GameCamera.setInitialPlayerStats();
		Assert.True(GameCamera.loadPlayerStats());
		Assert.Equal(new int[] {3, 4, 77, 5, 7, 9, 2, 3},
			new int[] {levels.level, levels.cutsceneNumber, levels.score, levels.killsPowerup, Player.weapon_left, Player.weapon_right, Player.weaponLevels[9], Player.shipUpgrades[4]});
	}

	[Fact]
	public void AfterFourLevelsTheDemoEnds() {
		SavedGame(3, 0, 0);
		Game.Start();
		Do("click Continue", "click Go!", "click Go!");
		Assert.Equal(3, levels.level);
		KillTheBoss();
		Do("wait 4.2");
		string demo = Do("click Go!");
		Assert.Contains("This is a demo version of the game", demo);
		Assert.DoesNotContain("Credits:", demo);
		System.IO.StringWriter printed = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(printed);
		Do("click Go to Google Play");
		System.Console.SetOut(console);
		Assert.StartsWith("open url: market://details?id=", printed.ToString());
		Assert.Contains("button \"Get full version\"", Do("click Back to menu"));
		Assert.Contains("This is a demo version of the game", Do("click Get full version"));
		Assert.False(GameCamera.fullVersion);
	}

	[Fact]
	public void TheStoryEndsInTheCreditsAndStartsOver() {
		Game.Start();
		Do("click Start new game");
		levels.cutsceneNumber = 15;
		Assert.Contains("button \"The end\"", Do("wait 0.1"));
		string credits = Do("click The end", "wait 1");
		Assert.Contains("Game design:", credits);
		Assert.Contains("music credits", credits);
		Assert.Equal(0, levels.cutsceneNumber);
		Assert.Equal(0, levels.level);
	}
}
