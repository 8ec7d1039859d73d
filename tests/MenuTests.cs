/*
 * Runs the game's menu scene through a Session and checks what it saves, shows and loads: the
 * prefs file written on first launch, stage select with locked and unlocked stages, volume
 * settings, mute, help, outside links and quit. Menu actions are sent as messages to MainMenu with
 * Do, and some tests change PlayerPrefs directly and call Relaunch to see how the menu reads them.
 * Stage n lives at build index n + 1, so Stage1 loads as level 2 and Stage20 as level 21.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstLaunchWritesDefaultsAndLaterLaunchReadsThemBack ()
	{
		using Session s = new Session ();
		// A fresh Session has already written the prefs file, one tab-separated key, type and
		// value per line, as PlayerPrefs.Save lays them out.
		string saved = File.ReadAllText (s.prefs);
		Assert.Contains ("firstbornKey\tint\t5", saved);
		Assert.Contains ("musVolKey\tfloat\t1", saved);
		Assert.Contains ("level2BestTimeKey\tfloat\t99.99", saved);
		Assert.Contains ("level2UnlockedKey\tint\t1", saved);
		Assert.Contains ("level3UnlockedKey\tint\t0", saved);
		Assert.Equal (1, Application.loadedLevel);
		PersistentDataScript data = s.Data;
		Assert.Equal (1, data.thisLevelNow);
		// Assert.Same shows the PersistentDataScript instance outlives the stage load, and
		// thisLevelNow follows the loaded index from 1 to 2.
		s.Stage (1);
		Assert.Same (data, s.Data);
		Assert.Equal (2, data.thisLevelNow);

		data.musVol = 0.3f;
		data.carVol = 0.6f;
		data.saveVol ();
		PlayerPrefs.SetInt ("level4UnlockedKey", 1);
		// After relaunch the menu is back at level 1, and both the volumes from saveVol and the
		// key set straight on PlayerPrefs are read back.
		s.Relaunch ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (0.3f, s.Data.musVol);
		Assert.Equal (0.6f, s.Data.carVol);
		Assert.Equal (1, s.Data.level4Unlocked);
	}

	[Fact]
	public void StageSelectShowsTheSaveAndLoadsTheChosenStage ()
	{
		using Session s = new Session ();
		Assert.Equal ("Welcome to Ace Race Overdrive!", s.Get<UILabel> ("myBlurbHeader").text);
		s.Do ("send MainMenu Onmainrace");
		Assert.True (s.Obj ("LevelSelectPanelClipped").activeInHierarchy);
		Assert.False (s.Obj ("MainMenuPanelLow").activeInHierarchy);
		Assert.Equal ("stage1_sprite_unlocked", s.Get<UISprite> ("button1Object").spriteName);
		Assert.Equal ("stage2_sprite_locked", s.Get<UISprite> ("button2Object").spriteName);

		// Stage 2 is locked by default (level3UnlockedKey is 0), so confirming it stays on level 1
		// and shows the tip and blurb instead.
		s.Do ("send MainMenu Onlevel2", "send MainMenu Onlsconfirm");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("Tip: Select a challenge", s.Get<UILabel> ("myTip").text);
		Assert.StartsWith ("You need to select a challenge", s.Get<UILabel> ("myBlurb").text);

		s.Do ("send MainMenu Onlevel1");
		Assert.Equal ("Stage 1 - Shakedown", s.Get<UILabel> ("myBlurbHeader").text);
		Assert.Equal ("stage1_bigthumb", s.Get<UISprite> ("myBotobject").spriteName);
		s.Do ("send MainMenu Onlscancel");
		Assert.False (s.Obj ("LevelSelectPanelWindow").activeInHierarchy);
		Assert.True (s.Obj ("MainMenuPanelLow").activeInHierarchy);

		// Confirming with no stage picked in this visit stays on level 1; picking stage 1 and
		// confirming loads level 2.
		s.Do ("send MainMenu Onmainrace", "send MainMenu Onlsconfirm");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Contains ("level 2 (Stage1) loaded", s.Do ("send MainMenu Onlevel1", "send MainMenu Onlsconfirm"));
	}

	[Fact]
	public void IconsFollowTheirOwnFlagAndOnlyZeroOrOneCount ()
	{
		using Session s = new Session ();
		// Stage n's button reads the key for level n + 1: 3 unlocks stage 2 and 21 unlocks stage
		// 20, stage 3 stays locked, and the 2 stored for stage 5 is neither 0 nor 1, so its sprite
		// name stays empty and picking it keeps the welcome header.
		PlayerPrefs.SetInt ("level3UnlockedKey", 1);
		PlayerPrefs.SetInt ("level21UnlockedKey", 1);
		PlayerPrefs.SetInt ("level6UnlockedKey", 2);
		s.Relaunch ();
		Assert.Equal ("stage2_sprite_unlocked", s.Get<UISprite> ("button2Object").spriteName);
		Assert.Equal ("stage20_sprite_unlocked", s.Get<UISprite> ("button20Object").spriteName);
		Assert.Equal ("stage3_sprite_locked", s.Get<UISprite> ("button3Object").spriteName);
		Assert.Equal ("", s.Get<UISprite> ("button5Object").spriteName);

		s.Do ("send MainMenu Onlevel5");
		Assert.Equal ("Welcome to Ace Race Overdrive!", s.Get<UILabel> ("myBlurbHeader").text);
		Assert.Contains ("level 21 (Stage20) loaded", s.Do ("send MainMenu Onlevel20", "send MainMenu Onlsconfirm"));
	}

	[Fact]
	public void VolumeSettingsShowTheSaveAndStoreOnlyOnConfirm ()
	{
		using Session s = new Session ();
		s.Do ("send MainMenu showSettings");
		Assert.True (s.Obj ("PanelVol").activeInHierarchy);
		// Both sliders start at the saved volume of 1.
		Assert.Equal (1f, s.Get<UISlider> ("musicSlider").sliderValue);
		Assert.Equal (1f, s.Get<UISlider> ("carSlider").sliderValue);

		s.Do ("set musicSlider UISlider sliderValue=0.4", "set carSlider UISlider sliderValue=0.7");
		// Moving the music slider changes the playing volume at once, but prefs change only on
		// onConfirmVol; onCancelVol after moving to 0.1 keeps the stored 0.4.
		Assert.Equal (0.4f, s.Get<AudioSource> ("myMuteSource").volume);
		s.Do ("send MainMenu onConfirmVol");
		Assert.False (s.Obj ("PanelVol").activeInHierarchy);
		Assert.Equal (0.4f, PlayerPrefs.GetFloat ("musVolKey"));
		Assert.Equal (0.7f, PlayerPrefs.GetFloat ("carVolKey"));

		s.Do ("send MainMenu showSettings", "set musicSlider UISlider sliderValue=0.1", "send MainMenu onCancelVol");
		Assert.False (s.Obj ("PanelVol").activeInHierarchy);
		Assert.Equal (0.4f, PlayerPrefs.GetFloat ("musVolKey"));
	}

	[Fact]
	public void MuteSilencesASavedFullVolumeThenUnmutesToHalf ()
	{
		using Session s = new Session ();
		AudioSource music = s.Get<AudioSource> ("myMuteSource");
		// With the saved volume at 1, muting gives 0 and the sprite newMute2; unmuting gives 0.5,
		// not the saved 1, and newMute1.
		s.Do ("send MainMenu OnMute");
		Assert.Equal (0f, music.volume);
		Assert.Equal ("newMute2", s.Get<UISprite> ("myMuteObject").spriteName);
		s.Do ("send MainMenu OnMute");
		Assert.Equal (0.5f, music.volume);
		Assert.Equal ("newMute1", s.Get<UISprite> ("myMuteObject").spriteName);
	}

	[Fact]
	public void HelpOpensAndCloses ()
	{
		using Session s = new Session ();
		s.Do ("send MainMenu onHelp");
		Assert.True (s.Obj ("MainMenuPanelHelp").activeInHierarchy);
		Assert.False (s.Obj ("MainMenuPanelLow").activeInHierarchy);
		s.Do ("send MainMenu onCloseHelp");
		Assert.False (s.Obj ("MainMenuPanelHelp").activeInHierarchy);
		Assert.True (s.Obj ("MainMenuPanelLow").activeInHierarchy);
	}

	[Fact]
	public void LinksOpenAndQuitWritesPrefs ()
	{
		using Session s = new Session ();
		// OpenURL only prints here, so each link is checked in the returned output.
		Assert.Contains ("OpenURL http://www.facebook.com/pages/Studio-Games/000000000000000", s.Do ("send MainMenu Onfb"));
		Assert.Contains ("OpenURL https://twitter.com/StudioGames", s.Do ("send MainMenu Ontwitt"));
		// Onmainquit ends the player, and the confirmed 0.2 is in the prefs file because Quit
		// saves PlayerPrefs.
		s.Do ("send MainMenu OnMusicSliderChange 0.2", "send MainMenu onConfirmVol", "send MainMenu Onmainquit");
		Assert.True (Engine.quit);
		Assert.Contains ("musVolKey\tfloat\t0.2", File.ReadAllText (s.prefs));
	}
}
