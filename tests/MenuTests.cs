/*
 * Tests the main menu by starting the game, sending text commands (clicks, key presses, waits)
 * through Do, and searching the returned screen text for buttons, toggles, music cues and quit
 * output. Each test calls Game.Start first, and a later Start reads settings saved earlier.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void StartShowsTheMenuPlaysTheMainThemeAndReadsSavedSettings() {
		string menu = Game.Start();
		foreach (string b in new string[] {"Start new game", "Help and tips", "Options", "Credits", "Quit"}) {
			Assert.Contains("button \"" + b + "\"", menu);
		}
		// A fresh start lists no Continue entry.
		Assert.DoesNotContain("Continue", menu);
		Assert.Contains("music key_theme", Do("wait 1"));
		Assert.True(sound.soundOn && sound.musicOn);

		// Writing both flags as 0 to the prefs file before a second Start must turn sound and
		// music off and keep music lines out of the output.
		File.WriteAllLines("PlayerPrefs.txt", new string[] {"soundOn=0", "musicOn=0"});
		string muted = Game.Start() + Do("wait 1");
		Assert.False(sound.soundOn || sound.musicOn);
		Assert.DoesNotContain("music ", muted);
	}

	[Fact]
	public void HelpAndTipsShowsTwoPagesAndReturns() {
		Game.Start();
		Assert.Contains("Controls:", Do("click Help and tips"));
		Assert.Contains("Ship weapons:", Do("click Got it"));
		Assert.Contains("button \"Start new game\"", Do("click Got it"));
	}

	[Fact]
	public void OptionsAreSavedAndReadByANewStart() {
		Game.Start();
		Assert.Contains("toggle \"Sound On\" on", Do("click Options"));
		// Clicking Sound On flips that toggle, so it is then shown as Sound Off, off.
		Assert.Contains("toggle \"Sound Off\" off", Do("click Sound On"));
		Assert.Contains("button \"Start new game\"", Do("click Save"));
		// A new Start must reload the saved sound choice while music, never clicked, stays on.
		Game.Start();
		string options = Do("click Options");
		Assert.Contains("toggle \"Sound Off\"", options);
		Assert.Contains("toggle \"Music On\"", options);
	}

	[Fact]
	public void CreditsShowTheirTextAndMusicAndReturn() {
		Game.Start();
		Assert.Contains("Game design:", Do("click Credits"));
		Assert.Contains("music credits", Do("wait 2"));
		Assert.Contains("button \"Start new game\"", Do("click Back"));
	}

	[Fact]
	public void QuitEndsFromTheMenuAndTheBackKeyAsksFirst() {
		Game.Start();
		Assert.Contains("quit", Do("click Quit"));
		Assert.True(Game.ended);

		Game.Start();
		// Escape pauses time at scale 0; Back to game restores scale 1 without ending, and only
		// Yes, quit ends the game.
		Assert.Contains("Quit game?", Do("key Escape"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("button \"Start new game\"", Do("click Back to game"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Game.ended);
		Do("key Escape", "click Yes, quit");
		Assert.True(Game.ended);
	}
}
