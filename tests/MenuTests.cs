/*
 * Drives the menu scenes through the shared Play harness: the loading delay and its ad, the main
 * menu's store link, music toggle and slideshow, bird and level selection, and the quit panels and
 * back key. Each test begins at the loading scene, so "wait 7" reaches the main menu. The
 * selection state is read from the printed screens, PlayerPrefs and the static fields of
 * ScriptForSelectionMenuVariabels.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	/// <summary>
	/// Collects the audio of every BackgroundSound, the objects that carry the menu music.
	/// </summary>
	static AudioSource[] Music() {
		return GameObject.FindObjectsOfType<BackgroundSound>().Select(sound => sound.audio).ToArray();
	}

	[Fact]
	public void LoadingShowsAnInterstitialAndTheMainMenuAfterSevenSeconds() {
		// The main menu and its interstitial ad come only when seven seconds have passed: 6.9 is
		// still the loading scene, and 0.1 more crosses it.
		string printed = Run("wait 6.9");
		Assert.Contains("== scene 0 Loading", printed);
		Assert.DoesNotContain("[ads]", printed);
		printed = Run("wait 0.1");
		Assert.Contains("[ads] interstitial", printed);
		Assert.Contains("== scene 1 NewMainmenu", printed);
	}

	[Fact]
	public void MainMenuOpensTheStoreSwitchesTheMusicAndPlaysWithTheMusicKeptOnce() {
		Run("wait 7");
		Assert.Contains("open https://play.google.com/store/apps/developer", Run("click More"));
		Assert.Contains("Sound MUSIC off", Screen(Run("click Sound")));
		Assert.All(Music(), music => Assert.True(music.mute));
		Assert.Contains("Sound MUSIC", Screen(Run("click Sound")));
		Assert.All(Music(), music => Assert.False(music.mute));
		Assert.Contains("== scene 2 BirdSelection", Run("click Play"));
		AudioSource[] kept = Music();
		// Two music objects outlive the scene change and keep playing.
		Assert.Equal(2, kept.Length);
		Assert.All(kept, music => Assert.True(music.isPlaying));
		// Back at the main menu, its own music goes and the kept music stays.
		Run("click PlayToLevelSelection", "click Level1", "aim WrongHit", "click Shoot", "click MainMenuFail");
		Assert.Contains("== scene 1 NewMainmenu", Run("wait 7"));
		// The same instances are returned, so reloading the main menu destroyed its own new music
		// instead of adding copies.
		Assert.Equal(kept, Music());
	}

	[Fact]
	public void SlideshowAlternatesRandomTexturesAndTweensOnTheTwoSprites() {
		// At first Slide1 shows a random Picture1 to Picture7, and Slide2 has no picture.
		Assert.Matches("Slide1 Picture[1-7]\nSlide2\n", Run("wait 7"));
		dfTextureSprite[] slides = GameObject.FindObjectsOfType<RandomTextureChange>()[0].sprite;
		Func<int, int, bool> playing = (slide, tween) => slides[slide].GetComponent<dfTweenGroup>().Tweens[tween].IsPlaying;
		Run("wait 1.5");
		// At 8.5 seconds slide 0 plays tween 0 while slide 1 plays tween 1, and the other pairs
		// are idle.
		Assert.True(playing(0, 0) && playing(1, 1));
		Assert.False(playing(1, 0) || playing(0, 1));
		// About five seconds later Slide2 takes a random picture, and one second after that the
		// slides swap tweens.
		Assert.Matches("Slide2 Picture[1-7]\n", Run("wait 5"));
		Assert.False(playing(1, 0));
		Run("wait 1");
		Assert.True(playing(1, 0) && playing(0, 1));
	}

	[Fact]
	public void BackKeyOnTheMainMenuClosesAShowingStartAppAdElseQuits() {
		// Starting level 6 shows the ad that a later back key can close.
		Assert.Contains("[ads] StartApp ad", ToLevel("Pigeon", 6));
		Run("aim WrongHit", "click Shoot", "click MainMenuFail", "wait 7");
		// The first Escape closes the showing ad and reprints the main menu without quitting, and
		// the second Escape quits.
		Assert.Contains("== scene 1 NewMainmenu", Run("key Escape"));
		Assert.False(Engine.quit);
		Assert.Contains("quit", Run("key Escape"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BirdSelectionTicksTheChosenBirdAndOpensTheLevelSelection() {
		string[] screen = Screen(Run("wait 7", "click Play"));
		// Pigeon is ticked by default.
		Assert.Equal(new[] { "TickPigeon" }, screen.Where(line => line.StartsWith("Tick")));
		string[] birds = { "Eagle", "Duck", "Pigeon" };
		for (int i = 0; i < 3; i++) {
			screen = Screen(Run("click " + birds[i]));
			Assert.Equal(new[] { "Tick" + birds[i] }, screen.Where(line => line.StartsWith("Tick")));
			// selectBird holds exactly one true entry, at index 0 for Eagle, 1 for Duck and 2 for
			// Pigeon.
			Assert.Equal(i, Array.IndexOf(ScriptForSelectionMenuVariabels.selectBird, true));
			Assert.Single(ScriptForSelectionMenuVariabels.selectBird, true);
		}
		screen = Screen(Run("click PlayToLevelSelection"));
		Assert.Equal("== scene 3 LevelSelection", screen[0]);
		// A first game starts each bird at level 1.
		Assert.Contains("Level2 disabled", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("Eagle"));
	}

	[Fact]
	public void EscapeShowsTheMenusQuitPanelNoHidesItYesQuits() {
		// The quit panel opens on Escape, closes on No, and is not carried into the level
		// selection, where Escape opens its own panel.
		Assert.DoesNotContain("Yes", Screen(Run("wait 7", "click Play")));
		Assert.Contains("Yes", Screen(Run("key Escape")));
		Assert.DoesNotContain("Yes", Screen(Run("click No")));
		Assert.DoesNotContain("Yes", Screen(Run("click PlayToLevelSelection")));
		Assert.Contains("QuitPanelNotForgamePlay", Screen(Run("key Escape")));
		Assert.Contains("quit", Run("click Yes"));
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData("Eagle")]
	[InlineData("Duck")]
	[InlineData("Pigeon")]
	public void LevelSelectionUnlocksTheChosenBirdsSavedLevelsAndLocksTheRest(string bird) {
		PlayerPrefs.SetInt("Bird", 1);
		foreach (string other in new[] { "Eagle", "Duck", "Pigeon" }) {
			PlayerPrefs.SetInt(other, 6);
		}
		// The other birds are at 6, so the locks on levels 4 and up show that the screen follows
		// the chosen bird's 3.
		PlayerPrefs.SetInt(bird, 3);
		string[] screen = Screen(Run("wait 7", "click Play", "click " + bird, "click PlayToLevelSelection"));
		Assert.Contains("Level3", screen);
		Assert.Contains("Level4 disabled", screen);
		Assert.DoesNotContain("Level3Lock", screen);
		Assert.Contains("Level4Lock", screen);
		// A locked level only reports that it is disabled and keeps the level selection.
		string printed = Run("click Level4");
		Assert.Contains("Level4 is disabled", printed);
		Assert.Equal("== scene 3 LevelSelection", Screen(printed)[0]);
	}

	[Fact]
	public void LevelButtonsSetTheLevelShowAnAdAndOpenTheGame() {
		PlayerPrefs.SetInt("Bird", 1);
		PlayerPrefs.SetInt("Pigeon", 6);
		Run("wait 7", "click Play", "click PlayToLevelSelection");
		// Level 6 shows a different ad from level 2, which shows the interstitial.
		string printed = Run("click Level6");
		Assert.Contains("[ads] StartApp ad", printed);
		Assert.DoesNotContain("[ads] interstitial", printed);
		// The target counts in these tests are one more than the level: 2, 3, 4 and 7 for levels
		// 1, 2, 3 and 6.
		Assert.Contains("TargetsLabel Target 0/7", Screen(printed));
		Run("click Pause", "click BirdSelectionPause", "click PlayToLevelSelection");
		printed = Run("click Level2");
		Assert.Contains("[ads] interstitial", printed);
		Assert.Equal(2, ScriptForSelectionMenuVariabels.levelSelectionNumber);
		Assert.Contains("TargetsLabel Target 0/3", Screen(printed));
	}
}
