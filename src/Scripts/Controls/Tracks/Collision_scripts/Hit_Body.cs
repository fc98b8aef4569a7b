/*
 * Reacts to a bullet striking a bird's body. It picks and plays a death animation based on the tag
 * of the struck object. A "WrongHit" target then ends the level as a failure; any other non-Plane
 * target counts as a kill, and once the kill count reaches the level's target it shows the
 * level-complete screen, may show an ad and records progress in PlayerPrefs. OnHit is the entry
 * point: it calls CheckLevelAndInformation at most once per instance, guarded by OnlyOnce, and
 * starts the wait coroutine that lets the clip finish, pushes the body away with physics and
 * destroys it five seconds later. The kill counter MainScript.deathCount is static, so every
 * Hit_Body in the scene shares it.
 */
using Advertisements = UnityEngine.Advertisements;
using UnityEngine;
using System.Collections;

/// <summary>
/// Bullet-hit handler for a bird's body collider; unlike the head and plain variants, it drives
/// animation, scoring and the end-of-level screens.
/// </summary>
public class Hit_Body : AS_BulletHiter
{
	/// <summary>
	/// Optional object deactivated at the start of every hit, before any tag test; when it is
	/// unassigned the step is skipped.
	/// </summary>
	public GameObject AI;
	
	/// <summary>
	/// Death clips: index 0 serves Flying and WrongHit hits, and IdleToFlying hits made with fewer
	/// than two shots; index 1 serves IdleToFlying hits after two or more shots, so the array needs
	/// at least two entries wherever IdleToFlying targets exist.
	/// </summary>
	public AnimationClip[] death;	
	/// <summary>
	/// Holds the legacy Animation component; wait later adds a Rigidbody to it and destroys it, so
	/// anything else referencing it loses it about five seconds after the clip ends.
	/// </summary>
	public GameObject AnimationObject;
	
/// <summary>
/// Read in OnHit and cleared by CheckLevelAndInformation; nothing shown sets it back to true, so
/// the flag stays cleared for the rest of the component's life.
/// </summary>
private	bool OnlyOnce=true;
	
	
	/// <summary>
	/// The clip must be assigned before wait starts, because wait reads the clip's length to time
	/// the physics push; damage, audio and the base handler run at the end of every call, whatever
	/// the tag.
	/// </summary>
	public override void OnHit(RaycastHit hit,AS_Bullet bullet)
	{
		
		if(AI)
		{
			AI.SetActive(false);	
		}
		
		// Tags are read from the struck transform, not from this component's own object.
		if(hit.transform.gameObject.tag=="IdleToFlying")
		{
			
			// Gun.fireCount chooses the clip: with 0 or 1 shots death[0] plays, with 2 or more
			// death[1] plays; the two tests are complementary, so exactly one of them runs.
			if(Gun.fireCount<2)
			{
			AnimationObject.GetComponent<Animation>().clip=death[0];
			AnimationObject.GetComponent<Animation>().Play();
			Debug.Log("IdleToFlyingGround");
			}
			
			if(Gun.fireCount>=2)
			{
			AnimationObject.GetComponent<Animation>().clip=death[1];
			AnimationObject.GetComponent<Animation>().Play();	
			}
			
				
		}
		
		// Flying birds always use the first death clip, whatever the shot count.
		if(hit.transform.gameObject.tag=="Flying")
		{
										
			AnimationObject.GetComponent<Animation>().clip=death[0];
			AnimationObject.GetComponent<Animation>().Play();
			
		}
		
		
		
		// A WrongHit target fails the level. It shows a video ad if one is ready, otherwise an
		// interstitial, and it never adds to deathCount because the else-if below is then skipped.
		if(hit.transform.gameObject.tag=="WrongHit")
		{
		if(Heyzap.HZVideoAd.isAvailable())
		{
			Heyzap.HZVideoAd.show();
		}
		else if (Heyzap.HZInterstitialAd.isAvailable())
		{
			Heyzap.HZInterstitialAd.show();
		}
		// Activates the first child of the object named Canvas; the success path activates the
		// second child instead.
		GameObject.Find("Canvas").transform.GetChild(0).gameObject.SetActive(true);
		
		GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();		
		AnimationObject.GetComponent<Animation>().clip=death[0];
		AnimationObject.GetComponent<Animation>().Play();
		
		// Shows the LevelFail panel, starts the tweens on its four elements and hides the playing
		// controls.
		GameObject.Find("LevelFail").GetComponent<dfPanel>().IsVisible=true;
		GameObject.Find("RestartFail").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("MainMenuFail").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("BirdSelectionFail").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("LevelFailTexture").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			
		// Pauses through the MainScript on the Player-tagged object; the damage and audio below
		// still run in this same call.
		GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
		
		
		}
		else if(!(hit.transform.gameObject.tag=="Plane") && OnlyOnce)
		{
			
		// Reached only when the struck object is neither WrongHit nor Plane and this instance has
		// not yet counted a kill; a Plane hit sets no clip and scores nothing.
		CheckLevelAndInformation();
			
		}
		
		// Tests the tag of this component's own object, not the struck one, so the
		// push-and-destroy coroutine starts on every hit unless this object is itself tagged
		// Plane; each hit starts another running copy.
		if(tag!="Plane")
		{
		StartCoroutine(wait());
		}
		
		// Random.Range(0, 2) on integers excludes the upper bound, so the last argument is 0 or 1;
		// the force is the bullet's forward direction scaled by HitForce.
		if(RootObject.GetComponent<Status>())
			RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
		
		
		
		
		// Impact audio plays at the hit point before control passes to the base handler, on every
		// path including WrongHit.
		AddAudio(hit.point);
		
		base.OnHit(hit,bullet);
		
	}
	
	/// <summary>
	/// Lets the current death clip finish, then hands the body to physics and cleans up. With a 1.5
	/// s clip, the push comes 1.5 s after the hit and the object is destroyed at 6.5 s.
	/// </summary>
	IEnumerator wait()
	{
	yield return new WaitForSeconds(AnimationObject.GetComponent<Animation>().clip.length);
	// The Rigidbody is added only here, so the body stays animation-driven until its clip has
	// ended.
	AnimationObject.AddComponent<Rigidbody>();
	// The force points opposite this component's forward axis, 300 units in the default force
	// mode.
	AnimationObject.rigidbody.AddForce(-transform.forward*300f);
	yield return new WaitForSeconds(5);
	// Destroys the animated object, not the object this component is on.
	Destroy(AnimationObject);
		
		
	}
	
	/// <summary>
	/// Counts one kill and tests the win condition for the selected bird and level. Level N
	/// completes when deathCount reaches exactly N + 1, so level 1 needs 2 kills and level 6 needs
	/// 7. Because the test is equality, kills past the target trigger nothing more.
	/// </summary>
	void CheckLevelAndInformation()
	{
		
		// A bird counts once, however often it is hit before it goes.
		OnlyOnce=false;
		// The count is static, so it accumulates across every Hit_Body, and it is incremented
		// before any comparison, so the first kill reads as 1.
		MainScript.deathCount++;
		
	
		
        // selectBird[0] leads to progress stored under the Eagle key; each bird branch is a
        // separate if, not an else-if, so more than one true flag runs more than one branch.
        if(ScriptForSelectionMenuVariabels.selectBird[0])
		{
		// Level 1 completes on the second counted kill.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==1)
		{
			if(MainScript.deathCount==2)
			{
				// Progress is only raised, never lowered: a stored 4 from a later level stays 4
				// when level 1 is finished again. A missing key reads as 0, so the first
				// completion stores 2.
				if(PlayerPrefs.GetInt("Eagle") <2)
				{
				PlayerPrefs.SetInt("Eagle", 2);
				}
				// The ad plays only if one is ready; the completion screen below is shown either
				// way.
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
				
			// Shows the completion UI: the second Canvas child, the LevelComplete panel and the
			// tweens for its buttons and texture, then hides the playing controls.
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;	
			
			// Pauses through the Player-tagged MainScript, as the fail path does, and silences the
			// warning sound.
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			}
		}
		
		// Level 2 completes on the third counted kill and stores 3.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==2)
		{
			if(MainScript.deathCount==3)
			{
				if(PlayerPrefs.GetInt("Eagle") <3)
				{
				PlayerPrefs.SetInt("Eagle", 3);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);			
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;			
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}
		}
		
		// Level 3 completes on the fourth counted kill and stores 4.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==3)
		{
			if(MainScript.deathCount==4)
			{
				if(PlayerPrefs.GetInt("Eagle") <4)
				{
				PlayerPrefs.SetInt("Eagle", 4);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
		// In this block the warning sound stops before the panel appears rather than after; no
		// step here depends on that order.
		GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);	
		GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();		
		GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
		GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
		GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			
		GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			
			}	
		}
		
		// Level 4 completes on the fifth counted kill and stores 5.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==4)
		{
			if(MainScript.deathCount==5)
			{
				if(PlayerPrefs.GetInt("Eagle") <5)
				{
				PlayerPrefs.SetInt("Eagle", 5);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();		
			}	
		}
		
		// Level 5 completes on the sixth counted kill and stores 6.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==5)
		{
			if(MainScript.deathCount==6)
			{
				if(PlayerPrefs.GetInt("Eagle") <6)
				{
				PlayerPrefs.SetInt("Eagle", 6);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();		
			}
		}
		
		// Level 6 is the last level handled: it completes on the seventh kill, writes no
		// PlayerPrefs progress, and hides the NextLevel button instead of playing its tween.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==6)
		{
			if(MainScript.deathCount==7)
			{
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			// NextLevel is read here as a dfButton, while the earlier levels use a dfTweenVector3
			// on the same object.
			GameObject.Find("NextLevel").GetComponent<dfButton>().IsVisible=false;
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			}
		}
		}
	
	
	// Duck branch: the same thresholds and UI as the Eagle branch, with progress stored under the
	// Duck key.
	if(ScriptForSelectionMenuVariabels.selectBird[1])
		{
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==1)
		{
			if(MainScript.deathCount==2)
			{
				// Same raise-only write as for Eagle: a stored 5 is kept when level 1 is replayed.
				if(PlayerPrefs.GetInt("Duck") <2)
				{
				PlayerPrefs.SetInt("Duck", 2);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			}
		}
		
		// Third counted kill completes level 2 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==2)
		{
			if(MainScript.deathCount==3)
			{
				if(PlayerPrefs.GetInt("Duck") <3)
				{
				PlayerPrefs.SetInt("Duck", 3);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);	
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;	
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();	
			}
		}
		
		// Fourth counted kill completes level 3 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==3)
		{
			if(MainScript.deathCount==4)
			{
				if(PlayerPrefs.GetInt("Duck") <4)
				{
				PlayerPrefs.SetInt("Duck", 4);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}	
		}
		
		// Fifth counted kill completes level 4 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==4)
		{
			if(MainScript.deathCount==5)
			{
				if(PlayerPrefs.GetInt("Duck") <5)
				{
				PlayerPrefs.SetInt("Duck", 5);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}	
		}
		
		// Sixth counted kill completes level 5 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==5)
		{
			if(MainScript.deathCount==6)
			{
				if(PlayerPrefs.GetInt("Duck") <6)
				{
				PlayerPrefs.SetInt("Duck", 6);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}
		}
		
		// Final Duck level: no progress write, and NextLevel is hidden.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==6)
		{
			if(MainScript.deathCount==7)
			{
				
			// Here LevelComplete is made visible before the ad check, unlike the other branches;
			// the end state is the same.
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			if(Advertisements.Advertisement.IsReady())
			{
				Advertisements.Advertisement.Show();	
				OnlyOnce=false;
			}
			
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("NextLevel").GetComponent<dfButton>().IsVisible=false;
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			}
		}
		}
		
		// Pigeon branch, with the same thresholds, storing progress under the Pigeon key.
		if(ScriptForSelectionMenuVariabels.selectBird[2])
		{
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==1)
		{
			if(MainScript.deathCount==2)
			{
				// A missing Pigeon key reads as 0, so the first win stores 2.
				if(PlayerPrefs.GetInt("Pigeon") <2)
				{
				PlayerPrefs.SetInt("Pigeon", 2);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			}
		}
		
		// Third counted kill completes level 2 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==2)
		{
			if(MainScript.deathCount==3)
			{
				if(PlayerPrefs.GetInt("Pigeon") <3)
				{
				PlayerPrefs.SetInt("Pigeon", 3);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;	
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();		
			}
		}
		
		// Fourth counted kill completes level 3 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==3)
		{
			if(MainScript.deathCount==4)
			{
				if(PlayerPrefs.GetInt("Pigeon") <4)
				{
				PlayerPrefs.SetInt("Pigeon", 4);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);	
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}	
		}
		
		// Fifth counted kill completes level 4 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==4)
		{
			if(MainScript.deathCount==5)
			{
				if(PlayerPrefs.GetInt("Pigeon") <5)
				{
				PlayerPrefs.SetInt("Pigeon", 5);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}	
		}
		
		// Sixth counted kill completes level 5 for this bird.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==5)
		{
			if(MainScript.deathCount==6)
			{
				if(PlayerPrefs.GetInt("Pigeon") <6)
				{
				PlayerPrefs.SetInt("Pigeon", 6);
				}
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
			GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
			GameObject.Find("NextLevel").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();			
			}
		}
		
		// Final Pigeon level: no progress write, and NextLevel is hidden rather than tweened.
		if(ScriptForSelectionMenuVariabels.levelSelectionNumber==6)
		{
			if(MainScript.deathCount==7)
			{
				if(Advertisements.Advertisement.IsReady())
				{
					Advertisements.Advertisement.Show();	
					OnlyOnce=false;
				}
				
				GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible=true;
				GameObject.Find("NextLevel").GetComponent<dfButton>().IsVisible=false;
				GameObject.Find("MainMenu").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("BirdSelection").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("LevelSucessTexture").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible=false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused=true;
				GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
			}
		  }
		}
			
	}
}
