/*
 * Drives the game's stages through Session and checks what the player sees and what gets saved:
 * the intro countdown, the race timer, checkpoints, pads, records and unlocks, volumes, control
 * layout and the finale. Each test builds its own Session, so each starts from an empty prefs file
 * and fails on dispose if the game logged an error. Inputs are sent as the host's text commands,
 * and "wait" advances game time, so every assertion sits after the wait that lets the scene reach
 * that point.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StageTests
{
	[Fact]
	public void IntroRunsTheStartCamerasOnceThenStartsShort ()
	{
		using Session s = new Session ();
		// Stage 1 is level 2. Before the tap, the tap screen is up, the driving controls and data
		// panel are hidden, and one low beep has already played.
		s.Stage (1);
		AudioSource low = s.Get<AudioSource> ("lowBeep");
		Assert.True (s.Obj ("TapScreen").activeSelf);
		Assert.False (s.Obj ("ThrottleButt").activeSelf);
		Assert.False (s.Obj ("Datapanel").activeSelf);
		Assert.Equal (1, low.playCount);

		s.Do ("send GameUI OnTaptoContinue", "wait 0.1");
		Assert.False (s.Obj ("TapScreen").activeSelf);
		Assert.True (s.Obj ("Cam1").activeSelf);
		// The start cameras step about every second: each "wait 1.1" moves on one camera and adds
		// one low beep, until the third step hands over to the truck camera with one high beep.
		s.Do ("wait 1.1");
		Assert.True (s.Get<Camera> ("StartCam2").enabled);
		Assert.Equal (2, low.playCount);
		s.Do ("wait 1.1");
		Assert.True (s.Get<Camera> ("StartCam3").enabled);
		Assert.Equal (3, low.playCount);
		Assert.False (s.Get<Camera> ("Player_Truck_MainCamera").enabled);
		s.Do ("wait 1.1");
		Assert.True (s.Get<Camera> ("Player_Truck_MainCamera").enabled);
		Assert.False (s.Get<Camera> ("OCam").enabled);
		Assert.True (s.Obj ("ReloadButt").activeSelf);
		Assert.True (s.Obj ("Datapanel").activeSelf);
		Assert.True (s.Get<AudioSource> ("Player_Truck_MainCamera").isPlaying);
		Assert.Equal (1, s.Get<AudioSource> ("highBeep").playCount);

		// A reload after the intro has run skips the tap screen and goes straight to driving, with
		// the controls, the data panel and the engine sound already on.
		Assert.Contains ("level 2 (Stage1) loaded", s.Do ("send GameUI ReloadLevel", "wait 0.1"));
		Assert.False (s.Obj ("TapScreen").activeSelf);
		Assert.True (s.Obj ("ThrottleButt").activeSelf);
		Assert.True (s.Obj ("Datapanel").activeSelf);
		Assert.True (s.Get<Camera> ("Player_Truck_MainCamera").enabled);
		Assert.True (s.Get<AudioSource> ("Player_Truck_MainCamera").isPlaying);
	}

	[Fact]
	public void ATapSentAtOnceAfterTheLoadGetsTheFullIntro ()
	{
		using Session s = new Session ();
		// The stage is entered through the main menu, and the tap is sent in the same batch as the
		// load. The 3.5 seconds of waiting still give all three low beeps, one high beep and one
		// engine start.
		s.Do ("send MainMenu Onlevel1", "send MainMenu Onlsconfirm", "send GameUI OnTaptoContinue", "wait 3.5");
		Assert.Equal (3, s.Get<AudioSource> ("lowBeep").playCount);
		Assert.Equal (1, s.Get<AudioSource> ("highBeep").playCount);
		Assert.Equal (1, s.Get<AudioSource> ("Player_Truck_MainCamera").playCount);
	}

	[Fact]
	public void TimerCountsFromTheFirstCheckpointAndTheFinishStoresTheRecord ()
	{
		using Session s = new Session ();
		s.Stage (1);
		UILabel clock = s.Get<UILabel> ("timerLabel");
		s.Do ("wait 1");
		// The timer stays blank until checkpoint 1 is hit. It then counts down from the 30-second
		// stage time, so two seconds later it reads 27.9x.
		Assert.Equal ("", clock.text);
		s.Car ("Checkpoint1");
		s.Do ("wait 2");
		Assert.Matches (new Regex (@"^27\.9\d$"), clock.text);
		s.Car ("Checkpoint2");
		s.Car ("Checkpoint3");
		Assert.Equal ("30.00", s.Get<UILabel> ("finishStageTime").text);
		Assert.Matches (new Regex (@"^2\.0\d$"), s.Get<UILabel> ("finishYourTime").text);
		// With no stored best, the remaining-time label shows 99.99. Level 3 is unlocked both in
		// the prefs and in the persistent data object.
		Assert.Equal ("99.99", s.Get<UILabel> ("finishRemaining").text);
		Assert.InRange (PlayerPrefs.GetFloat ("level2BestTimeKey"), 2f, 2.1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("level3UnlockedKey"));
		Assert.Equal (1, s.Data.level3Unlocked);
	}

	/// <summary>Finishes stage 1 about two seconds after checkpoint 1, against a stored best.</summary>
	static Session Finish (float storedBest)
	{
		Session s = new Session ();
		// The best time is set before Relaunch so that the next launch reads it back as a saved
		// value.
		PlayerPrefs.SetFloat ("level2BestTimeKey", storedBest);
		s.Relaunch ();
		s.Stage (1);
		s.Race (2);
		return s;
	}

	[Fact]
	public void RecordsKeepTheBestAndUnlockInsideTheStageTime ()
	{
		// A stored best of 0 counts as no record, so the new run of about 2 s is stored. A stored
		// best of 1 s is kept and shown as "1.00" remaining. In that case level 3 is unlocked in
		// the prefs but not in the persistent data object.
		using (Session s = Finish (0f)) {
			Assert.InRange (PlayerPrefs.GetFloat ("level2BestTimeKey"), 2f, 2.1f);
			Assert.Equal (1, s.Data.level3Unlocked);
		}
		using (Session s = Finish (1f)) {
			Assert.Equal (1f, PlayerPrefs.GetFloat ("level2BestTimeKey"));
			Assert.Equal ("1.00", s.Get<UILabel> ("finishRemaining").text);
			Assert.Equal (1, PlayerPrefs.GetInt ("level3UnlockedKey"));
			Assert.Equal (0, s.Data.level3Unlocked);
		}
	}

	[Fact]
	public void FinalStageStoresItsBestAndUnlocksNothing ()
	{
		using Session s = new Session ();
		// Stage 20 loads level 21. Its best time is saved, but no unlock key is set for a level
		// after it.
		s.Stage (20);
		s.Race (1);
		Assert.InRange (PlayerPrefs.GetFloat ("level21BestTimeKey"), 1f, 1.1f);
		Assert.Equal (0, PlayerPrefs.GetInt ("level21UnlockedKey"));
		Assert.Equal (0, s.Data.level21Unlocked);
	}

	[Fact]
	public void CheckpointsInOrderFinishTheRace ()
	{
		using Session s = new Session ();
		s.Stage (1);
		s.Do ("send GameUI OnTaptoContinue", "wait 3.5");
		Rigidbody car = s.Get<Rigidbody> ("Player_Truck");
		// Checkpoint 2 before checkpoint 1 is ignored, with no check sound. The sound plays once,
		// for checkpoint 1. Checkpoint 3 does not finish the race until checkpoint 2 has been
		// passed.
		s.Car ("Checkpoint2");
		Assert.Equal (0, s.Get<AudioSource> ("myCheckSound").playCount);
		s.Car ("Checkpoint1");
		s.Car ("Checkpoint3");
		Assert.False (s.Get<Camera> ("finishCam").enabled);
		Assert.Equal (1, s.Get<AudioSource> ("myCheckSound").playCount);

		car.velocity = new Vector3 (0, 0, 10);
		s.Car ("Checkpoint2");
		s.Car ("Checkpoint3");
		Assert.True (s.Get<Camera> ("finishCam").enabled);
		Assert.False (s.Get<Camera> ("Player_Truck_MainCamera").enabled);
		Assert.False (s.Obj ("ThrottleButt").activeSelf);
		Assert.False (s.Obj ("LeftButt").activeSelf);
		Assert.False (s.Get<AudioSource> ("Player_Truck_MainCamera").isPlaying);
		Assert.Equal (1, s.Get<AudioSource> ("positiveSource").playCount);
		Assert.False (s.Obj ("Checkpoint3").activeSelf);
		Assert.Equal (0f, car.velocity.magnitude);
		// After the finish the truck is held still, so even a large impulse leaves its speed at 0.
		car.AddRelativeForce (Vector3.forward * 30000, ForceMode.Impulse);
		Assert.Equal (0f, car.velocity.magnitude);
		Assert.False (s.Obj ("finishPanel").activeInHierarchy);

		// The finish panel appears about three seconds after the finish, and the data panel goes
		// away.
		s.Do ("wait 3.1");
		Assert.True (s.Obj ("finishPanel").activeInHierarchy);
		Assert.False (s.Obj ("Datapanel").activeSelf);
		Assert.Equal (1, s.Get<AudioSource> ("finishCam").playCount);
	}

	[Fact]
	public void FinishAfterExpiryFadesAndReloads ()
	{
		using Session s = new Session ();
		s.Stage (1);
		s.Car ("Checkpoint1");
		s.Car ("Checkpoint2");
		// 30.5 s after checkpoint 1, the 30-second stage time has run out, so the label reads
		// "Time Expired!" and the view turns grey.
		s.Do ("wait 30.5");
		Assert.Equal ("Time Expired!", s.Get<UILabel> ("timerLabel").text);
		Assert.True (s.Get<GrayscaleEffect> ("Player_Truck_MainCamera").enabled);

		s.Car ("Checkpoint3");
		Assert.Equal (1, s.Get<AudioSource> ("myFailSound").playCount);
		Assert.False (s.Get<Camera> ("finishCam").enabled);
		// Finishing late plays the fail sound instead of the finish camera. About halfway through
		// the fade, alpha is near 0.5, and the reload follows after about three seconds. The
		// stored best becomes 99.99, checked to three decimals.
		s.Do ("wait 1");
		Assert.InRange (s.Get<CameraFadeJS> ("Player_Truck_MainCamera").alpha, 0.4f, 0.6f);
		Assert.Contains ("level 2 (Stage1) loaded", s.Do ("wait 2.1"));
		Assert.Equal (0f, PlayerPrefs.GetFloat ("level2BestTimeKey") - 99.99f, 3);
	}

	[Fact]
	public void PadsBoostGreyLogJumpAndReload ()
	{
		using Session s = new Session ();
		s.Stage (1);
		Rigidbody car = s.Get<Rigidbody> ("Player_Truck");
		// The truck is turned to yaw 90 so that its forward direction points along +x. The boost
		// pad then shows up as velocity.x = 20, and the jump pad as velocity.y = 30.
		s.Do ("set Player_Truck Transform rotation=0,90,0");
		s.Car ("Pad1");
		Assert.Equal (1, s.Get<AudioSource> ("myBoostSound").playCount);
		Assert.True (s.Get<ParticleSystem> ("particle4").isPlaying);
		Assert.Equal (20f, car.velocity.x, 3);
		s.Car ("Pad4");
		Assert.Equal (1, s.Get<AudioSource> ("myJumpSound").playCount);
		Assert.True (s.Get<ParticleSystem> ("particle3").isPlaying);
		Assert.Equal (30f, car.velocity.y, 3);
		Assert.Contains ("restored", s.Car ("Pad3"));
		s.Car ("Pad2");
		Assert.Equal (1, s.Get<AudioSource> ("myFailSound").playCount);
		Assert.True (s.Get<GrayscaleEffect> ("Player_Truck_MainCamera").enabled);
		Assert.Contains ("level 2 (Stage1) loaded", s.Car ("Pad5"));
	}

	[Fact]
	public void SpeedometerAndSavedVolumes ()
	{
		using Session s = new Session ();
		// Volumes set with the menu sliders carry into the stage. The music sources get 0.4 and
		// the effect sources get 0.7.
		s.Do ("send MainMenu OnMusicSliderChange 0.4", "send MainMenu OnCarSliderChange 0.7");
		s.Stage (1);
		foreach (string music in new[] { "myTrackMusic", "Player_Truck_MainCamera", "positiveSource" })
			Assert.Equal (0.4f, s.Get<AudioSource> (music).volume);
		foreach (string sound in new[] { "myFailSound", "myBoostSound", "myJumpSound", "myCheckSound", "Player_Truck" })
			Assert.Equal (0.7f, s.Get<AudioSource> (sound).volume);

		Rigidbody car = s.Get<Rigidbody> ("Player_Truck");
		car.velocity = new Vector3 (0, 0, 12.7f);
		// A short wait lets the speedometer refresh. At 12.7 it reads 24 MPH and particle5 emits
		// nothing. At 51 it reads 102 MPH and particle5 emits.
		s.Do ("wait 0.02");
		Assert.Equal ("24 MPH", s.Get<UILabel> ("speedoLabel").text);
		Assert.Equal (0, s.Get<ParticleSystem> ("particle5").particleCount);
		car.velocity = new Vector3 (0, 0, 51f);
		s.Do ("wait 0.1");
		Assert.Equal ("102 MPH", s.Get<UILabel> ("speedoLabel").text);
		Assert.True (s.Get<ParticleSystem> ("particle5").particleCount > 0);
	}

	[Fact]
	public void ReloadAndReturnSaveAndShowTheUnlock ()
	{
		using Session s = new Session ();
		s.Stage (1);
		s.Race (0.1f);
		Assert.Contains ("level 2 (Stage1) loaded", s.Do ("send GameUI ReloadLevel"));
		// The reload writes the prefs file, where the unlock shows up as a tab-separated name,
		// type and value line. Back in the menu, the stage 2 button shows its unlocked sprite.
		Assert.Contains ("level3UnlockedKey\tint\t1", System.IO.File.ReadAllText (s.prefs));
		Assert.Contains ("level 1 (MainMenu) loaded", s.Do ("send GameUI ReturnToLevelSelect", "wait 0.1"));
		Assert.Equal ("stage2_sprite_unlocked", s.Get<UISprite> ("button2Object").spriteName);
	}

	[Fact]
	public void FinaleContinueFadesThenLoadsTheEndingOrTheStart ()
	{
		using Session s = new Session ();
		s.Stage (1);
		s.Do ("send GameUI onContinueFinal", "wait 1");
		Assert.InRange (s.Get<CameraFadeJS> ("finishCam").alpha, 0.4f, 0.6f);
		// Continuing from the finale fades the finish camera and then loads level 22. Once
		// completedGameKey is saved as 1, it loads level 0 instead and never level 22.
		Assert.Contains ("level 22 (Ending) loaded", s.Do ("wait 2.1"));

		PlayerPrefs.SetInt ("completedGameKey", 1);
		s.Relaunch ();
		s.Stage (1);
		string output = s.Do ("send GameUI onContinueFinal", "wait 3.1");
		Assert.Contains ("level 0 (Boot) loaded", output);
		Assert.DoesNotContain ("level 22", output);
	}

	[Fact]
	public void ThreeSecondsUpsideDownSetTheCarUpright ()
	{
		using Session s = new Session ();
		s.Stage (1);
		Rigidbody car = s.Get<Rigidbody> ("Player_Truck");
		s.Do ("set Player_Truck Rigidbody rotation=0,90,180 velocity=3,0,0");
		// Leaving the trigger after one second resets the check, so four seconds in total still
		// leave the truck rolled at 180. After an unbroken 3.1 s inside, the truck is set upright
		// at roll 0. Its yaw of 90 is kept and its velocity is zeroed.
		s.Do ("send UPSideDownCheck OnTriggerEnter Player_Truck", "wait 1", "send UPSideDownCheck OnTriggerExit Player_Truck", "wait 3");
		Assert.Equal (180f, car.rotation.eulerAngles.z, 2);
		s.Do ("send UPSideDownCheck OnTriggerEnter Player_Truck", "wait 3.1");
		Assert.Equal (0f, car.rotation.eulerAngles.x, 2);
		Assert.Equal (90f, car.rotation.eulerAngles.y, 2);
		Assert.Equal (0f, car.rotation.eulerAngles.z, 2);
		Assert.Equal (0f, car.velocity.magnitude);
	}

	[Fact]
	public void ControlsAreLaidOutFromTheScreenSize ()
	{
		using Session s = new Session ();
		s.Stage (1);
		// The layout matches the 1280x720 screen that Relaunch asks for, with 10-pixel margins.
		// Throttle: 1100 + 170 + 10 = 1280. Brake: 960 + 130 = 1090, 10 pixels left of the
		// throttle. Handbrake: 10 + 170 + 10 = 190 up. Reset: 1170 + 100 + 10 = 1280 and 610 + 100
		// + 10 = 720.
		Assert.Equal (new Rect (1100, 10, 170, 170), s.Get<GUITexture> ("ThrottleButt").pixelInset);
		Assert.Equal (new Rect (960, 10, 130, 130), s.Get<GUITexture> ("BrakeButt").pixelInset);
		Assert.Equal (new Rect (1140, 190, 130, 130), s.Get<GUITexture> ("HBrakeButt").pixelInset);
		Assert.Equal (new Rect (10, 10, 150, 150), s.Get<GUITexture> ("LeftButt").pixelInset);
		Assert.Equal (new Rect (170, 10, 150, 150), s.Get<GUITexture> ("RightButt").pixelInset);
		Assert.Equal (new Rect (1170, 610, 100, 100), s.Get<GUITexture> ("ResetButt").pixelInset);
		Assert.Equal (new Rect (1060, 610, 100, 100), s.Get<GUITexture> ("ReloadButt").pixelInset);
		// The host refuses to set pixelInset and answers with "cannot: ".
		Assert.StartsWith ("cannot: ", s.Do ("set ReloadButt GUITexture pixelInset=0,0,1,1"));
	}

	[Fact]
	public void FinalStageEmitsOneParticleAtATimeAndStops ()
	{
		using Session s = new Session ();
		s.Stage (20);
		ParticleSystem particles = s.Get<ParticleSystem> ("finalParticles");
		Assert.Equal (0, particles.particleCount);
		// Each call to startFinalParticles emits exactly one particle while the system plays, and
		// stopFinalParticles stops it.
		s.Do ("set finalParticles ParticleSystem isPlaying=true", "send L20Script startFinalParticles");
		Assert.Equal (1, particles.particleCount);
		s.Do ("send L20Script stopFinalParticles");
		Assert.False (particles.isPlaying);
	}

	[Fact]
	public void EachLoadSetsTimeScaleBackToOne ()
	{
		using Session s = new Session ();
		s.Stage (1);
		Assert.Contains ("timeScale 0.25", s.Do ("timescale 0.25", "look"));
		s.Do ("send GameUI ReloadLevel");
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void SavePanelShowsDeletesContinuesAndTests ()
	{
		using Session s = new Session ();
		// Builds a save panel from scratch by wiring new labels into the permenuScript fields. On
		// a fresh prefs file OnshowSave shows "5". Ontestint answers "third if loop" for entry 2
		// and "Case = 2" for entry 1.
		s.Do ("add Status UILabel", "add Sommat UILabel", "add Entry UILabel text=2",
			"add Save permenuScript statusLabel=Status sommatLabel=Sommat inputlabel=Entry", "send Save OnshowSave");
		Assert.Equal ("5", s.Get<UILabel> ("Status").text);
		s.Do ("send Save Ontestint");
		Assert.Equal ("third if loop", s.Get<UILabel> ("Sommat").text);
		s.Do ("set Entry UILabel text=1", "send Save Ontestint");
		Assert.Equal ("Case = 2", s.Get<UILabel> ("Sommat").text);
		// Deleting the save removes the unlock key, so the panel then shows "0". OncontinueX goes
		// back to the main menu.
		s.Do ("send Save OndeleteSave");
		Assert.Equal ("save deleted", s.Get<UILabel> ("Status").text);
		Assert.False (PlayerPrefs.HasKey ("level2UnlockedKey"));
		s.Do ("send Save OnshowSave");
		Assert.Equal ("0", s.Get<UILabel> ("Status").text);
		Assert.Contains ("level 1 (MainMenu) loaded", s.Do ("send Save OncontinueX"));
	}
}
