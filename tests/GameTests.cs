/*
 * Drives levels through the shared Play harness and checks their outcomes from the printed screens
 * and from scene objects. The outcomes covered are bird placement, the countdown, kills, wins,
 * losses, ads, zoom, pause, quit and hit damage. Each test enters a level with ToLevel and then
 * issues wait, aim, click and key commands. Assert.Contains on a screen array matches a whole
 * line, so a bare button name means that button shows with no "disabled" suffix.
 */
using System.Linq;
using RAIN.Core;
using UnityEngine;
using Xunit;

public class GameTests : Play {
	/// <summary>
	/// Reads the label text straight from the object, so the timer can be compared before and after
	/// a wait without picking it out of a screen.
	/// </summary>
	static string TimeLabel() {
		return GameObject.Find("TimeLabel").GetComponent<dfLabel>().Text;
	}

	[Fact]
	public void LevelStartPlacesTheHuntsTargetsAndCrowsEachCopyWithItsOwnParts() {
		// Eagle level 3 gives four targets and 120 seconds, against two targets and 60 seconds in
		// Pigeon level 1.
		string[] screen = Screen(ToLevel("Eagle", 3));
		Assert.Contains("TargetsLabel Target 0/4", screen);
		Assert.Contains("TimeLabel Time 120", screen);
		ShootFalse[] birds = GameObject.FindObjectsOfType<ShootFalse>();
		// The order is whatever FindObjectsOfType returns, and the later index checks depend on
		// it.
		Assert.Equal(new[] { "Flying", "Flying", "IdleToFlying", "IdleToFlying", "WrongHit", "WrongHit", "WrongHit" }, birds.Select(bird => bird.tag));
		Assert.Equal(new[] { "Eagle", "Eagle", "Eagle", "Eagle", "Crow", "Crow", "Crow" }, birds.Select(bird => bird.name));
		MainScript main = GameObject.FindObjectsOfType<MainScript>()[0];
		// The two perched birds sit exactly on the preset spots main.position[3] and [6], while a
		// flier's depth only falls within 41 to 63.
		Assert.Equal(main.position[3], birds[2].transform.position);
		Assert.Equal(main.position[6], birds[3].transform.position);
		Assert.InRange(birds[0].transform.position.z, 41, 63);
		// Each bird's Hit_Body and AI child must belong to that bird, or a hit would animate or
		// remove parts of another one.
		foreach (ShootFalse bird in birds) {
			Hit_Body body = bird.GetComponentInChildren<Hit_Body>();
			Assert.Same(bird.gameObject, body.AnimationObject);
			Assert.Same(bird.gameObject, body.RootObject);
			Assert.Same(bird.transform, body.AI.transform.parent);
		}
		// The first entry of main.birds still points at itself, so placing the level's birds did
		// not repoint it.
		Assert.Same(main.birds[0], main.birds[0].transform.GetComponentInChildren<Hit_Body>().AnimationObject);
	}

	[Fact]
	public void TimerCountsDownWarnsUnderTenSecondsAndAtZeroShowsLevelFailTimeOnce() {
		ToLevel("Pigeon", 1);
		AudioSource warning = GameObject.Find("WarningSound").GetComponent<AudioSource>();
		// The timer starts at 60 here: 60 - 10 = 50 with no warning, then 60 - 51 = 9, which is
		// under ten and starts the warning sound.
		Assert.Contains("TimeLabel Time 50", Screen(Run("wait 10")));
		Assert.False(warning.isPlaying);
		Assert.Contains("TimeLabel Time 9", Screen(Run("wait 41")));
		Assert.True(warning.isPlaying);
		// At 60.5 seconds the time is past zero, so the time-out panel replaces the Shoot button
		// and the warning stops.
		string[] screen = Screen(Run("wait 9.5"));
		Assert.Contains("LevelFailTime", screen);
		Assert.Contains("RestartTime", screen);
		Assert.DoesNotContain("Shoot", screen);
		Assert.False(warning.isPlaying);
		// Hidden again and unpaused, it doesn't come back.
		GameObject.Find("LevelFailTime").GetComponent<dfPanel>().IsVisible = false;
		// Unpausing directly shows that the zero branch fires only once, not on every frame the
		// timer stays at zero.
		GameObject.FindObjectsOfType<MainScript>()[0].isPaused = false;
		Assert.DoesNotContain("LevelFailTime", Screen(Run("wait 1")));
	}

	[Fact]
	public void AimedShotKillsTheTargetWhichFallsAndGoes() {
		ToLevel("Pigeon", 1);
		GameObject target = GameObject.FindGameObjectWithTag("Flying");
		// One kill of the two the level needs.
		Assert.Contains("TargetsLabel Target 1/2", Screen(Run("aim Flying", "click Shoot")));
		// Shot again as it falls, it doesn't count again.
		Assert.Contains("TargetsLabel Target 1/2", Screen(Run("click Shoot")));
		Animation animation = target.GetComponent<Animation>();
		Assert.True(animation.isPlaying);
		Assert.Equal("Fall", animation.clip.name);
		// The falling bird loses its AIRig at once, gains a rigidbody after about a second, and is
		// destroyed within the next five.
		Assert.Null(target.transform.GetComponentInChildren<AIRig>());
		Run("wait 1.1");
		Assert.NotNull(target.rigidbody);
		Assert.True(target);
		Run("wait 5");
		// A destroyed Unity object converts to false, so this checks that the bird is gone; two of
		// the level's three birds remain.
		Assert.False(target);
		Assert.Equal(2, GameObject.FindObjectsOfType<ShootFalse>().Length);
	}

	[Fact]
	public void LastTargetSavesTheNextLevelAndShowsLevelCompleteWithAnAd() {
		ToLevel("Duck", 1);
		string printed = Run("aim IdleToFlying", "click Shoot");
		// The first kill shows no ad, and the second kill finishes the level and shows the ad.
		Assert.Contains("IdleToFlyingGround", printed);
		Assert.DoesNotContain("[ads]", printed);
		printed = Run("aim Flying", "click Shoot");
		Assert.Contains("[ads] Unity Ads video", printed);
		string[] screen = Screen(printed);
		Assert.Contains("LevelComplete", screen);
		Assert.Contains("NextLevel", screen);
		Assert.DoesNotContain("Shoot", screen);
		Assert.NotNull(GameObject.Find("LevelCompleteImage"));
		// Winning level 1 stores 2 under the bird's name, which unlocks the next level.
		Assert.Equal(2, PlayerPrefs.GetInt("Duck"));
		// Still unlocked when the game is started again.
		Scenes.Start();
		// The "Level2" line without a suffix shows that the saved progress survives the restart.
		Assert.Contains("Level2", Screen(Run("wait 7", "click Play", "click Duck", "click PlayToLevelSelection")));
	}

	[Fact]
	public void LevelSixHidesNextLevelAndSavesNoProgress() {
		ToLevel("Eagle", 6);
		// Setting the kill count puts the level one kill short of its goal, so a single shot
		// completes it.
		MainScript.deathCount = 6;
		string[] screen = Screen(Run("aim IdleToFlying", "click Shoot"));
		Assert.Contains("LevelComplete", screen);
		Assert.Contains("MainMenu", screen);
		Assert.DoesNotContain("NextLevel", screen);
		// The last level offers only the main menu, and the stored progress stays at 6.
		Assert.Equal(6, PlayerPrefs.GetInt("Eagle"));
	}

	[Fact]
	public void ShootingTheCrowShowsAHeyzapAdAndLevelFail() {
		ToLevel("Pigeon", 1);
		// Hitting a crow fails the level at once, shows a different ad from a win, and leaves the
		// kill count at 0.
		string printed = Run("aim WrongHit", "click Shoot");
		Assert.Contains("[ads] Heyzap HZVideoAd", printed);
		string[] screen = Screen(printed);
		Assert.Contains("LevelFail", screen);
		Assert.Contains("RestartFail", screen);
		Assert.DoesNotContain("Shoot", screen);
		Assert.NotNull(GameObject.Find("LevelFailImage"));
		Assert.Equal(0, MainScript.deathCount);
	}

	[Fact]
	public void ZoomSwitchesBetweenTheNormalAndTheZoomedView() {
		// The camera's field of view toggles between 60 and 30 on each Zoom click.
		Assert.Contains("view 60", Screen(ToLevel("Pigeon", 1)));
		Assert.Contains("view 30", Screen(Run("click Zoom")));
		Assert.Contains("view 60", Screen(Run("click Zoom")));
	}

	[Fact]
	public void PauseShowsOneAdMutesStopsTimeAndFreezesTheViewUntilResume() {
		ToLevel("Pigeon", 1);
		Transform view = GameObject.Find("AS_ActionCamera").transform;
		string printed = Run("click Pause");
		// Only the first pause shows an ad, and the last line checks that the second pause shows
		// none.
		Assert.Contains("[ads] Unity Ads video", printed);
		Assert.Contains("Resume", Screen(printed));
		Assert.DoesNotContain("Shoot", Screen(printed));
		Assert.All(GameObject.FindObjectsOfType<AudioSource>(), sound => Assert.True(sound.mute));
		string time = TimeLabel();
		// While paused, five seconds pass without changing the timer, and aiming leaves the camera
		// unturned.
		Run("wait 5", "aim Flying");
		Assert.Equal(time, TimeLabel());
		Assert.Equal(new Vector3(), view.eulerAngles);
		Assert.Contains("Shoot", Screen(Run("click Resume")));
		Assert.All(GameObject.FindObjectsOfType<AudioSource>(), sound => Assert.False(sound.mute));
		Run("aim Flying");
		// After Resume, aiming turns the camera again, so the freeze ended with the pause.
		Assert.NotEqual(new Vector3(), view.eulerAngles);
		Assert.DoesNotContain("[ads]", Run("click Pause"));
	}

	[Fact]
	public void StoppedTimeHoldsTheTimerAndTheFallingBird() {
		ToLevel("Pigeon", 1);
		GameObject target = GameObject.FindGameObjectWithTag("Flying");
		// Escape right after the shot stops time before the rigidbody would be added about a
		// second later.
		Run("aim Flying", "click Shoot", "key Escape");
		string time = TimeLabel();
		Run("wait 10");
		Assert.Equal(time, TimeLabel());
		Assert.Null(target.rigidbody);
		// After No, time runs again and seven seconds cover the fall of about 1 + 5 seconds, so
		// the bird is gone.
		Run("click No", "wait 7");
		Assert.False(target);
	}

	[Fact]
	public void EscapeInTheGameOpensTheQuitPanelNoResumesYesQuits() {
		ToLevel("Pigeon", 1);
		string[] screen = Screen(Run("key Escape"));
		Assert.Contains("QuitPanel", screen);
		Assert.Contains("AnimalHunt", screen);
		Assert.DoesNotContain("Shoot", screen);
		// The quit panel stops time by setting Time.timeScale to 0, and No sets it back to 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Shoot", Screen(Run("click No")));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("quit", Run("key Escape", "click Yes"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EndPanelsGoToTheirScenesWithTimeAndSoundBack() {
		ToLevel("Pigeon", 1);
		Run("aim WrongHit", "click Shoot");
		// RestartFail reloads the same level with its count at 0 and without the fail panel.
		string[] screen = Screen(Run("click RestartFail"));
		Assert.Contains("TargetsLabel Target 0/2", screen);
		Assert.DoesNotContain("LevelFail", screen);
		Run("click Pause");
		Assert.Contains("== scene 2 BirdSelection", Run("click BirdSelectionPause"));
		// Leaving through a pause panel restores the time scale and unmutes the sound, which
		// pausing had stopped and muted.
		Assert.Equal(1f, Time.timeScale);
		Assert.All(GameObject.FindObjectsOfType<AudioSource>(), sound => Assert.False(sound.mute));
		Run("click PlayToLevelSelection", "click Level1", "aim IdleToFlying", "click Shoot", "aim Flying", "click Shoot");
		// NextLevel returns to the level selection rather than loading the next level.
		Assert.Contains("== scene 3 LevelSelection", Run("click NextLevel"));
		// Level2 is open because the win just saved progress 2, and 91 seconds runs out its timer
		// to bring up the time-out panel with MainMenuTime.
		Run("click Level2", "wait 91");
		Assert.Contains("== scene 0 Loading", Run("click MainMenuTime"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PerchedBirdsLearnOfTheFirstShotAndAfterAMissFallFromThePerch() {
		ToLevel("Pigeon", 1);
		AIRig[] rigs = GameObject.FindObjectsOfType<AIRig>();
		Assert.All(rigs, rig => Assert.False(rig.AI.WorkingMemory.GetItem<bool>("FirstShoot")));
		// A miss into the plane is still a first shot, and every bird's AI memory records it.
		Run("aim Plane", "click Shoot");
		Assert.All(rigs, rig => Assert.True(rig.AI.WorkingMemory.GetItem<bool>("FirstShoot")));
		GameObject perched = GameObject.FindGameObjectWithTag("IdleToFlying");
		Run("aim IdleToFlying", "click Shoot");
		// A perched bird shot after the first shot falls from its perch, unlike the Fall clip of a
		// flier.
		Assert.Equal("FallFromPerch", perched.GetComponent<Animation>().clip.name);
		// A new level starts with no shot fired.
		Run("click Pause", "click RestartPause");
		// The rigs are fetched again because the restart made new ones.
		Assert.All(GameObject.FindObjectsOfType<AIRig>(), rig => Assert.False(rig.AI.WorkingMemory.GetItem<bool>("FirstShoot")));
	}

	[Fact]
	public void HeadHitTakesThreeTimesTheBodysDamageAndAPlainHitOnlySounds() {
		ToLevel("Pigeon", 1);
		// A target with a head, as the shooter kit's characters have, in front of the player.
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(38, 2, 20);
		Status status = target.AddComponent<Status>();
		GameObject head = new GameObject("Head");
		head.tag = "Head";
		head.transform.parent = target.transform;
		head.AddComponent<Hit_Head>().RootObject = target;
		// The collider makes the head something a shot can hit, and the AudioSource lets the hit
		// be heard.
		head.AddComponent<BoxCollider>();
		head.AddComponent<AudioSource>();
		Run("aim Head", "click Shoot");
		// The head hit leaves 70 and the body hit below leaves 90, which is a loss of 30 against
		// 10 if both start at 100.
		Assert.Equal(70, status.hp);
		Assert.True(head.GetComponent<AudioSource>().isPlaying);
		Status perched = GameObject.FindGameObjectWithTag("IdleToFlying").AddComponent<Status>();
		Run("aim IdleToFlying", "click Shoot");
		Assert.Equal(90, perched.hp);
		string[] screen = Screen(Run("aim Plane", "click Shoot"));
		Assert.True(GameObject.Find("Plane").GetComponent<AudioSource>().isPlaying);
		// The 1/2 comes from the perched bird killed above, so the plane hit plays its sound and
		// counts nothing.
		Assert.Contains("TargetsLabel Target 1/2", screen);
	}

	[Fact]
	public void BirdsSoundStaysWithTheBird() {
		ToLevel("Pigeon", 1);
		ParentChildernScript[] sounds = GameObject.FindObjectsOfType<ParentChildernScript>();
		// The sound objects have no parent, yet within 0.1 seconds they follow the bird to its new
		// position.
		Assert.All(sounds, sound => Assert.Null(sound.transform.parent));
		GameObject bird = GameObject.FindGameObjectWithTag("Flying");
		Assert.Equal(bird.transform.position, sounds[0].transform.position);
		bird.transform.position = new Vector3(10, 10, 50);
		Run("wait 0.1");
		Assert.Equal(bird.transform.position, sounds[0].transform.position);
	}
}
