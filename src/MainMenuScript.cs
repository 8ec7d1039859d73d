/*
 * Runs the main menu and level-select screen. Awake caches the UISprite of each of the 20 stage
 * buttons; Start then finds the PersistentData object, copies its unlock flags and marks each
 * button as locked or unlocked. The handlers have no caller in this class and are reached by name
 * from the menu widgets. They show or hide panels found with GameObject.Find, preview a stage and
 * keep its scene index in selectedLevel, and load that scene on confirm. The button sprite name is
 * the shared state: the check methods write it and the Onlevel handlers read it back to decide
 * whether a stage may be chosen.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
	/// <summary>
	/// Build index that Onlsconfirm loads; 0 means no stage chosen yet, and stage N stores N+1, so
	/// stage 1 gives 2 and stage 20 gives 21.
	/// </summary>
	private int			selectedLevel;

	/// <summary>
	/// Public, but Start always replaces this and perObjectMM with what it finds on the
	/// PersistentData object, so any Inspector assignment is overwritten.
	/// </summary>
	public PersistentDataScript datScript;
	public GameObject	perObjectMM;
	/// <summary>
	/// Music source; its volume is set from datScript.musVol in Start, by the music slider and by
	/// OnMute.
	/// </summary>
	public AudioSource myMuteSource;
	/// <summary>
	/// The 20 stage buttons; Awake reads a UISprite from each, so every slot needs an object
	/// carrying one or a later spriteName access throws.
	/// </summary>
	public GameObject	button1Object;
	public GameObject	button2Object;
	public GameObject	button3Object;
	public GameObject	button4Object;
	public GameObject	button5Object;
	public GameObject	button6Object;
	public GameObject	button7Object;
	public GameObject	button8Object;
	public GameObject	button9Object;
	public GameObject	button10Object;
	public GameObject	button11Object;
	public GameObject	button12Object;
	public GameObject	button13Object;
	public GameObject	button14Object;
	public GameObject	button15Object;
	public GameObject	button16Object;
	public GameObject	button17Object;
	public GameObject	button18Object;
	public GameObject	button19Object;
	public GameObject	button20Object;
	/// <summary>
	/// Local copies of datScript's unlock flags, offset by one: level(N+1)UnlockedFlag decides
	/// button N, so level2UnlockedFlag governs stage 1 and level21UnlockedFlag stage 20. Only 0 and
	/// 1 are acted on.
	/// </summary>
	private int			level2UnlockedFlag;
	private int			level3UnlockedFlag;
	private int			level4UnlockedFlag;
	private int			level5UnlockedFlag;
	private int			level6UnlockedFlag;
	private int			level7UnlockedFlag;
	private int			level8UnlockedFlag;
	private int			level9UnlockedFlag;
	private int			level10UnlockedFlag;
	private int 		level11UnlockedFlag;
	private int 		level12UnlockedFlag;
	private int 		level13UnlockedFlag;
	private int 		level14UnlockedFlag;
	private int 		level15UnlockedFlag;
	private int 		level16UnlockedFlag;
	private int 		level17UnlockedFlag;
	private int			level18UnlockedFlag;
	private int			level19UnlockedFlag;
	private int			level20UnlockedFlag;
	private int			level21UnlockedFlag;
	/// <summary>
	/// Their spriteName is the lock state itself: checkLevelNLock writes the locked or unlocked
	/// name and OnlevelN compares against that same name.
	/// </summary>
	private UISprite	button1Sprite;
	private UISprite	button2Sprite;
	private UISprite	button3Sprite;
	private UISprite	button4Sprite;
	private UISprite	button5Sprite;
	private UISprite	button6Sprite;
	private UISprite	button7Sprite;
	private UISprite	button8Sprite;
	private UISprite	button9Sprite;
	private UISprite	button10Sprite;
	private UISprite	button11Sprite;
	private UISprite	button12Sprite;
	private UISprite	button13Sprite;
	private UISprite	button14Sprite;
	private UISprite	button15Sprite;
	private UISprite	button16Sprite;
	private UISprite	button17Sprite;
	private UISprite	button18Sprite;
	private UISprite	button19Sprite;
	private UISprite	button20Sprite;
	/// <summary>
	/// Large preview image, switched to the tapped stage's thumbnail or to the welcome and prompt
	/// images.
	/// </summary>
	private UISprite	myBotSprite;
	public  GameObject	myBotobject;
	private UISprite	myMuteSprite;
	public GameObject 	myMuteObject;
	public UILabel 		myBlurbHeader;
	public UILabel		myBlurb;
	public UILabel		myTip;
	
	/// <summary>
	/// Last values from the slider callbacks; onConfirmVol copies them into datScript before
	/// saving.
	/// </summary>
	public float musoVol;
	public float caroVol;
	public UISlider carSlider;
	public UISlider musicSlider;

	
	/// <summary>
	/// Awake runs before Start, so every sprite reference is cached before Start's lock checks and
	/// before any handler reads one.
	/// </summary>
	void Awake()
	{
		myMuteSprite			= myMuteObject.GetComponent<UISprite>();
		myBotSprite				= myBotobject.GetComponent<UISprite>();
		button1Sprite			= button1Object.GetComponent<UISprite>();
		button2Sprite			= button2Object.GetComponent<UISprite>();
		button3Sprite			= button3Object.GetComponent<UISprite>();
		button4Sprite			= button4Object.GetComponent<UISprite>();
		button5Sprite			= button5Object.GetComponent<UISprite>();
		button6Sprite			= button6Object.GetComponent<UISprite>();
		button7Sprite			= button7Object.GetComponent<UISprite>();
		button8Sprite			= button8Object.GetComponent<UISprite>();
		button9Sprite			= button9Object.GetComponent<UISprite>();
		button10Sprite			= button10Object.GetComponent<UISprite>();
		button11Sprite			= button11Object.GetComponent<UISprite>();
		button12Sprite			= button12Object.GetComponent<UISprite>();
		button13Sprite			= button13Object.GetComponent<UISprite>();
		button14Sprite			= button14Object.GetComponent<UISprite>();
		button15Sprite			= button15Object.GetComponent<UISprite>();
		button16Sprite			= button16Object.GetComponent<UISprite>();
		button17Sprite			= button17Object.GetComponent<UISprite>();
		button18Sprite			= button18Object.GetComponent<UISprite>();
		button19Sprite			= button19Object.GetComponent<UISprite>();
		button20Sprite			= button20Object.GetComponent<UISprite>();
		
		
		
	}
	
	void Start()
	{
		// Same welcome text that Onmainrace restores when level select is reopened.
		myBlurbHeader.text = "Welcome to Ace Race Overdrive!";
		myBlurb.text = "Select a challenge by tapping on an icon below. Swipe the icons to view more challenges. Confirm by tapping the tick button.";
		myTip.text = string.Empty;
		// GameObject.Find matches the exact name among active objects only; if none is found, the
		// GetComponent call on the next line throws.
		perObjectMM				= GameObject.Find("PersistentData"); //establish PD object
		datScript				= perObjectMM.GetComponent<PersistentDataScript>(); //PD script access 
		datScript.levelHasRun = false; //stops accidental CH2 in levels after returning from Settings toggle
		// Music starts at the saved volume, which may be neither 0 nor 0.5. OnMute mutes any
		// volume other than 0.
		myMuteSource.volume = datScript.musVol;
		
		// These copies must happen before the checks below, because each check reads these fields,
		// not datScript. Example: datScript.level2Unlocked = 1 becomes level2UnlockedFlag = 1, so
		// checkLevel1Lock shows stage 1 as unlocked.
		level2UnlockedFlag	= datScript.level2Unlocked;
		level3UnlockedFlag	= datScript.level3Unlocked;
		level4UnlockedFlag	= datScript.level4Unlocked;
		level5UnlockedFlag	= datScript.level5Unlocked;
		level6UnlockedFlag	= datScript.level6Unlocked;
		level7UnlockedFlag	= datScript.level7Unlocked;
		level8UnlockedFlag	= datScript.level8Unlocked;
		level9UnlockedFlag	= datScript.level9Unlocked;
		level10UnlockedFlag = datScript.level10Unlocked;
		level11UnlockedFlag = datScript.level11Unlocked;
		level12UnlockedFlag = datScript.level12Unlocked;
		level13UnlockedFlag = datScript.level13Unlocked;
		level14UnlockedFlag = datScript.level14Unlocked;
		level15UnlockedFlag = datScript.level15Unlocked;
		level16UnlockedFlag = datScript.level16Unlocked;
		level17UnlockedFlag = datScript.level17Unlocked;
		level18UnlockedFlag = datScript.level18Unlocked;
		level19UnlockedFlag = datScript.level19Unlocked;
		level20UnlockedFlag = datScript.level20Unlocked;
		level21UnlockedFlag = datScript.level21Unlocked;
		
		
		// A flag other than 0 or 1 matches neither branch of its check and leaves that button's
		// sprite as set in the scene; that name then matches neither branch of the OnlevelN
		// handler either, so tapping it does nothing.
		checkLevel1Lock();
		checkLevel2Lock();
		checkLevel3Lock();
		checkLevel4Lock();
		checkLevel5Lock();
		checkLevel6Lock();
		checkLevel7Lock();
		checkLevel8Lock();
		checkLevel9Lock();
		checkLevel10Lock();
		checkLevel11Lock();
		checkLevel12Lock();
		checkLevel13Lock();
		checkLevel14Lock();
		checkLevel15Lock();
		checkLevel16Lock();
		checkLevel17Lock();
		checkLevel18Lock();
		checkLevel19Lock();
		checkLevel20Lock();
	}
	

	
	/// <summary>
	/// Each panel switch pairs a show with a hide, found by exact object name; GameObject.Find sees
	/// only active objects, so a renamed or inactive object yields null.
	/// </summary>
	void onHelp()
	{
		NGUITools.SetActive(GameObject.Find("Anchor - CenterHelp"), true);
		NGUITools.SetActive(GameObject.Find("MainMenuPanelLow"), false);
	}
	
	/// <summary>
	/// Returns from help by turning the main menu anchor back on and hiding the help panel.
	/// </summary>
	void onCloseHelp()
	{
		NGUITools.SetActive(GameObject.Find("Anchor - CenterMM"), true);
		NGUITools.SetActive(GameObject.Find("MainMenuPanelHelp"), false);
	}
	
	/// <summary>
	/// The value goes into datScript and straight onto the music source so it is heard while
	/// dragging; this also overrides any mute set by OnMute. saveVol is only called from
	/// onConfirmVol.
	/// </summary>
	void OnMusicSliderChange (float val)
	{
		musoVol = val;
		datScript.musVol = musoVol;
		myMuteSource.volume = datScript.musVol;
		
	}
	
	/// <summary>
	/// Only stored; nothing in this class plays car audio, so the value matters only where
	/// datScript.carVol is read.
	/// </summary>
	void OnCarSliderChange (float val)
	{
		caroVol = val;
		datScript.carVol = caroVol;
	}
	
	/// <summary>
	/// Nothing is undone: the slider callbacks have already written datScript and the music source,
	/// so the changed volumes stay in effect for now, but saveVol is not called.
	/// </summary>
	void onCancelVol()
	{	
		NGUITools.SetActive(GameObject.Find("Anchor - CenterMM"), true);
		NGUITools.SetActive(GameObject.Find("PanelVol"), false);
		
	}
	
	/// <summary>
	/// Copies the last slider values into datScript, then calls saveVol, then returns to the main
	/// menu.
	/// </summary>
	void onConfirmVol()
	{	
		datScript.musVol = musoVol;
		datScript.carVol = caroVol;
		datScript.saveVol();
		NGUITools.SetActive(GameObject.Find("Anchor - CenterMM"), true);
		NGUITools.SetActive(GameObject.Find("PanelVol"), false);
		
	}
	
	void showSettings()
	{
		// Seeds both sliders from datScript before the panel shows, so it opens at the current
		// volumes.
		musicSlider.sliderValue = datScript.musVol;
		carSlider.sliderValue = datScript.carVol;
		NGUITools.SetActive(GameObject.Find("AnchorCentreSettings"), true);
		NGUITools.SetActive(GameObject.Find("MainMenuPanelLow"), false);

	}
	
	
	void OnMute()
	
	{
		// Silent goes to 0.5; any other volume, such as a slider's 0.7, is muted.
		if (myMuteSource.volume == 0) // if mute currently silent
		{
		myMuteSource.volume = 0.5f;// unmute
			// Mute lives only on the source and this icon; datScript.musVol is untouched, so Start
			// restores the saved volume on the next menu load.
			myMuteSprite.spriteName = "newMute1";
		}
		else
		{
			myMuteSource.volume = 0; // mute the beast
			myMuteSprite.spriteName = "newMute2";
		}
	}
	
	
	
	/// <summary>
	/// Resets level select: selectedLevel 0 makes a confirm without a new tap show the prompt in
	/// Onlsconfirm, and the bot image and text return to the welcome state.
	/// </summary>
	void Onmainrace()
	{
		selectedLevel = 0;
		myBotSprite.spriteName = "welcomebot_intro";
		myBlurb.text = "Select a challenge by tapping on an icon below. Swipe the icons to view more challenges. Confirm by tapping the tick button.";
		myBlurbHeader.text = "Welcome to Ace Race Overdrive!";
		NGUITools.SetActive(GameObject.Find("LevelSelectRoot"), true);
		NGUITools.SetActive(GameObject.Find("MainMenuPanelLow"), false);
		// trigger overlaid menu level select immediately
		
	}
	
	// user is now looking at main menu buttons
	
	void Onmainquit() 
	{ 
		// Application.Quit has no effect while running in the Editor.
		Application.Quit();
	}
	
	void Onlscancel() // user clicks × from level confirm dialog
	{ 
		// selectedLevel is kept here; Onmainrace clears it the next time level select opens.
		NGUITools.SetActive(GameObject.Find("Anchor - CenterMM"), true);
		NGUITools.SetActive(GameObject.Find("LevelSelectPanelWindow"), false);
		NGUITools.SetActive(GameObject.Find("LevelSelectPanelClipped"), false);
		
		
	}
	
	void Onlsconfirm() // user clicks ticked button from level confirm dialog
	{ 
		if (selectedLevel == 0) // no level selected
		{
			// Shows the prompt image and text; selectedLevel stays 0, so the player must tap an
			// unlocked stage before a confirm does anything else.
			myBotSprite.spriteName = "selectabot_intro";
			myBlurbHeader.text = string.Empty;
			myBlurb.text = "You need to select a challenge before continuing. Tap one of the unlocked icons below.";
			myTip.text = "Tip: Select a challenge";
			
		}
		else if (selectedLevel > 0)
		{
			// LoadLevel by build index replaces the current scene; because stage N stores N+1,
			// stage 1 runs the scene at index 2 and stage 20 the one at index 21.
			Application.LoadLevel(selectedLevel);
		}
	
	
	}
	/// <summary>
	/// Opens the page through Application.OpenURL; no menu state changes.
	/// </summary>
	void Onfb()
	{
		Application.OpenURL("http://www.facebook.com/pages/Studio-Games/000000000000000");
	}
	
	void Ontwitt()
	{
		Application.OpenURL("https://twitter.com/StudioGames");
	}
	
	/// <summary>
	/// If the sprite shows unlocked, select build index 2 and show the blurb with a tip; if locked,
	/// show the preview without a tip and leave selectedLevel as it was, so an earlier choice is
	/// still what Onlsconfirm loads. Any other sprite name does nothing.
	/// </summary>
	void Onlevel1()
	{
		if 	(button1Sprite.spriteName == "stage1_sprite_unlocked")
			
		{
			selectedLevel = 2;
			myBotSprite.spriteName =  "stage1_bigthumb";
			myBlurbHeader.text = "Stage 1 - Shakedown";
			myBlurb.text = "Successfully navigate the track before the time expires. Get a feel for the handling and warm the tyres a little. You'll need it...";
			myTip.text = "Tip: Drive it like you stole it.";

		}
		else if (button1Sprite.spriteName == "stage1_sprite_locked")
		{
			myBotSprite.spriteName =  "stage1_bigthumb";
			myBlurbHeader.text = "Stage 1 - Intro";
			myBlurb.text = "Successfully navigate the track before the time expires. Get a feel for the handling and warm the tyres a little. You'll need it...";
			myTip.text = string.Empty;

		}
		
	}
	
	/// <summary>
	/// Same pattern: unlocked stage 2 selects index 3; the locked preview uses a shorter header and
	/// no tip.
	/// </summary>
	void Onlevel2()
	{
		if 	(button2Sprite.spriteName == "stage2_sprite_unlocked")
			
		{
			selectedLevel = 3;
			myBotSprite.spriteName =  "stage2_bigthumb";
			myBlurbHeader.text = "Stage 2 - Boosting for beginners";
			myBlurb.text = "Chain the boosts for the straights and brake as late as possible into the corners. Do it quickly to beat the clock.";
			myTip.text = "Tip: Don't look behind you.";


		}
		
		else if (button2Sprite.spriteName == "stage2_sprite_locked")
		{
			myBotSprite.spriteName =  "stage2_bigthumb";
			myBlurbHeader.text = "Stage 2 - Boosting";
			myBlurb.text = "Chain the boosts for the straights and brake as late as possible into the corners. Do it quickly to beat the clock.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 3 selects index 4. The test reads the button sprite, not level4UnlockedFlag; the two
	/// agree only because checkLevel3Lock wrote that sprite in Start.
	/// </summary>
	void Onlevel3()
	{
		if 	(button3Sprite.spriteName == "stage3_sprite_unlocked")
			
		{
			selectedLevel = 4;
			myBotSprite.spriteName =  "stage3_bigthumb";
			myBlurbHeader.text = "Stage 3 - Jump pads";
			myBlurb.text = "Hit the jump pads to reach isolated platforms. Boosting before jumping increases air time.";
			myTip.text = "Tip: Take the smoothest line";

		}
		else if (button3Sprite.spriteName == "stage3_sprite_locked")
		{
			myBotSprite.spriteName =  "stage3_bigthumb";
			myBlurbHeader.text = "Stage 3 - Jump pads";
			myBlurb.text = "Hit the jump pads to reach isolated platforms. Boosting before jumping increases air time.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 4 selects index 5; a locked tap only previews and keeps any earlier choice.
	/// </summary>
	void Onlevel4()
	{
		if 	(button4Sprite.spriteName == "stage4_sprite_unlocked")
			
		{
			selectedLevel = 5;
			myBotSprite.spriteName =  "stage4_bigthumb";
			myBlurbHeader.text = "Stage 4 - Ups & Downs";
			myBlurb.text = "Build speed on the descents. conserve it through the corners. Use it on the climbs.";
			myTip.text = "Tip: line up up before jumping";
		}
		else if (button4Sprite.spriteName == "stage4_sprite_locked")
		{
			myBotSprite.spriteName =  "stage4_bigthumb";
			myBlurbHeader.text = "Stage 4 - Ups & Downs";
			myBlurb.text = "Build speed on the descents. conserve it through the corners. Use it on the climbs.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 5 selects index 6. Example: tap unlocked stage 2 (selectedLevel 3), then locked stage
	/// 5; the blurb shows stage 5 but Onlsconfirm still loads index 3.
	/// </summary>
	void Onlevel5()
	{
		if 	(button5Sprite.spriteName == "stage5_sprite_unlocked")
			
		{
			selectedLevel = 6;
			myBotSprite.spriteName =  "stage5_bigthumb";
			myBlurbHeader.text = "Stage 5 - Obstacles";
			myBlurb.text = "Carry as much speed as possible as you weave through the obstacles. Finish before the timer to progress.";
			myTip.text = "Tip: Don't crash into anything";
		}
		else if (button5Sprite.spriteName == "stage5_sprite_locked")
		{
			myBotSprite.spriteName =  "stage5_bigthumb";
			myBlurbHeader.text = "Stage 5 - Obstacles";
			myBlurb.text = "Carry as much speed as possible as you weave through the obstacles. Finish before the timer to progress.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 6 selects index 7; header and blurb match in both branches, only the tip and the
	/// selection differ.
	/// </summary>
	void Onlevel6()
	{
		if 	(button6Sprite.spriteName == "stage6_sprite_unlocked")
			
		{
			selectedLevel = 7;
			myBotSprite.spriteName =  "stage6_bigthumb";
			myBlurbHeader.text = "Stage 6 - Big jumps";
			myBlurb.text = "The design document for this track is a dotted arc with a car at one end a fireball at the other.";
			myTip.text = "Tip: Slow & steady is useless";

		}
		else if (button6Sprite.spriteName == "stage6_sprite_locked")
		{
			myBotSprite.spriteName =  "stage6_bigthumb";
			myBlurbHeader.text = "Stage 6 - Big jumps";
			myBlurb.text = "The design document for this track is a dotted arc with a car at one end a fireball at the other.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 7 selects index 8; the names compared here are the ones checkLevel7Lock writes, so
	/// both places change together.
	/// </summary>
	void Onlevel7()
	{
		if 	(button7Sprite.spriteName == "stage7_sprite_unlocked")
			
		{
			selectedLevel = 8;
			myBotSprite.spriteName =  "stage7_bigthumb";
			myBlurbHeader.text = "Stage 7 - Twisties";
			myBlurb.text = "Chain the boosts, grab the handbrake and skim the apex to blast through this high speed stage.";
			myTip.text = "Tip: Steer with the rear!";

		}
		else if (button7Sprite.spriteName == "stage7_sprite_locked")
		{
			myBotSprite.spriteName =  "stage7_bigthumb";
			myBlurbHeader.text = "Stage 7 - Twisties";
			myBlurb.text = "Chain the boosts, grab the handbrake and skim the apex to blast through this high speed stage.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 8 selects index 9.
	/// </summary>
	void Onlevel8()
	{
		if 	(button8Sprite.spriteName == "stage8_sprite_unlocked")
			
		{
			selectedLevel = 9;
			myBotSprite.spriteName =  "stage8_bigthumb";
			myBlurbHeader.text = "Stage 8 - One shot";
			myBlurb.text = "There are no kerbs or guardrails to save you here. Choose your line wisely.";
			myTip.text = "Tip: Look ahead, read the track";

		}
		else if (button8Sprite.spriteName == "stage8_sprite_locked")
		{
			myBotSprite.spriteName =  "stage8_bigthumb";
			myBlurbHeader.text = "Stage 8 - One shot";
			myBlurb.text = "There are no kerbs or guardrails to save you here. Choose your line wisely.";
			myTip.text = string.Empty;

		}
	}
	
	/// <summary>
	/// Stage 9 selects index 10, from the sprite that checkLevel9Lock set using
	/// level10UnlockedFlag.
	/// </summary>
	void Onlevel9()
	{
		if 	(button9Sprite.spriteName == "stage9_sprite_unlocked")
			
		{
			selectedLevel = 10;
			myBotSprite.spriteName =  "stage9_bigthumb";
			myBlurbHeader.text = "Stage 9 - Intro Combo";
			myBlurb.text = "Platforms, boosts, jumps, angles and obstacles combine to form this cheeky little number. You know what to do...";
			myTip.text = "Tip: Boosts are good";
			
		}
		else if (button9Sprite.spriteName == "stage9_sprite_locked")
		{
			myBotSprite.spriteName =  "stage9_bigthumb";
			myBlurbHeader.text = "Stage 9 - Intro Combo";
			myBlurb.text = "Platforms, boosts, jumps, angles and obstacles combine to form this cheeky little number. You know what to do...";
			myTip.text = string.Empty;
			
		}
		
	}
	
	/// <summary>
	/// Stage 10 selects index 11, gated by level11UnlockedFlag through the button sprite.
	/// </summary>
	void Onlevel10()
	{
		if 	(button10Sprite.spriteName == "stage10_sprite_unlocked")
			
		{
			selectedLevel = 11;
			myBotSprite.spriteName =  "stage10_bigthumb";
			myBlurbHeader.text = "Stage 10 - Biggie";
			myBlurb.text = "Fast, slow, twisty, straight, narrow and wide. This track will the test the very fabric of your casual interest in it.";
			myTip.text = "Tip: Get into the groove";

			
		}
		else if (button10Sprite.spriteName == "stage10_sprite_locked")
		{
			myBotSprite.spriteName =  "stage10_bigthumb";
			myBlurbHeader.text = "Stage 10 - Biggie";
			myBlurb.text = "Fast, slow, twisty, straight, narrow and wide. This track will the test the very fabric of your casual interest in it.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 11 selects index 12.
	/// </summary>
	void Onlevel11()
	{
		if 	(button11Sprite.spriteName == "stage11_sprite_unlocked")
			
		{
			selectedLevel = 12;
			myBotSprite.spriteName =  "stage11_bigthumb";
			myBlurbHeader.text = "Stage 11 - Spacious";
			myBlurb.text = "This is a high speed track with big jumps, camber changes, drop-offs and obstacles. It will require some commitment.";
			myTip.text = "Tip: You are NOT 'the stig'";
			
		}
		else if (button11Sprite.spriteName == "stage11_sprite_locked")
		{
			myBotSprite.spriteName =  "stage11_bigthumb";
			myBlurbHeader.text = "Stage 11 - Spacious";
			myBlurb.text = "This is a high speed track with big jumps, camber changes, drop-offs and obstacles. It will require some commitment.";
			myTip.text = string.Empty;
			
		}
	}
	
	/// <summary>
	/// Stage 12 selects index 13; a locked tap clears the tip but keeps the previous selection.
	/// </summary>
	void Onlevel12()
	{
		if 	(button12Sprite.spriteName == "stage12_sprite_unlocked")
			
		{
			selectedLevel = 13;
			myBotSprite.spriteName =  "stage12_bigthumb";
			myBlurbHeader.text = "Stage 12 - Carpark";
			myBlurb.text = "Blast to the top and then wind your way back down. Finding the fastest line will be a challenge...";
			myTip.text = "Tip: Smooth is fast";

			
		}
		else if (button12Sprite.spriteName == "stage12_sprite_locked")
		{
			myBotSprite.spriteName =  "stage12_bigthumb";
			myBlurbHeader.text = "Stage 12 - Carpark";
			myBlurb.text = "Blast to the top and then wind your way back down. Finding the fastest line will be a challenge...";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 13 selects index 14.
	/// </summary>
	void Onlevel13()
	{
		if 	(button13Sprite.spriteName == "stage13_sprite_unlocked")
			
		{
			selectedLevel = 14;
			myBotSprite.spriteName =  "stage13_bigthumb";
			myBlurbHeader.text = "Stage 13 - Slalom";
			myBlurb.text = "Chaining boosts and sliding into corners is the order of the day. Just try to avoid the obstacles while you do.";
			myTip.text = "Tip: Use the E-brake to slide";

			
		}
		else if (button13Sprite.spriteName == "stage13_sprite_locked")
		{
			myBotSprite.spriteName =  "stage13_bigthumb";
			myBlurbHeader.text = "Stage 13 - Slalom";
			myBlurb.text = "Chaining boosts and sliding into corners is the order of the day. Just try to avoid the obstacles while you do.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 14 selects index 15.
	/// </summary>
	void Onlevel14()
	{
		if 	(button14Sprite.spriteName == "stage14_sprite_unlocked")
			
		{
			selectedLevel = 15;
			myBotSprite.spriteName =  "stage14_bigthumb";
			myBlurbHeader.text = "Stage 14 - Sweeping";
			myBlurb.text = "Wide open corners, big jumps and fast straights are just a few of the things you'll have to navigate to earn success here.";
			myTip.text = "Tip: If in doubt, flat out";
			
		}
		else if (button14Sprite.spriteName == "stage14_sprite_locked")
		{
			myBotSprite.spriteName =  "stage14_bigthumb";
			myBlurbHeader.text = "Stage 14 - Sweeping";
			myBlurb.text = "Wide open corners, big jumps and fast straights are just a few of the things you'll have to navigate to earn success here.";
			myTip.text = string.Empty;
			
		}
	}
	
	/// <summary>
	/// Stage 15 selects index 16.
	/// </summary>
	void Onlevel15()
	{
		if 	(button15Sprite.spriteName == "stage15_sprite_unlocked")
			
		{
			selectedLevel = 16;
			myBotSprite.spriteName =  "stage15_bigthumb";
			myBlurbHeader.text = "Stage 15 - Adverse camber";
			myBlurb.text = "If you don't know what adverse camber is, you'll know it when you see it. You'll need restraint to survive.";
			myTip.text = "Tip: Slow and steady, etc.";

			
		}
		else if (button15Sprite.spriteName == "stage15_sprite_locked")
		{
			myBotSprite.spriteName =  "stage15_bigthumb";
			myBlurbHeader.text = "Stage 15 - Adverse camber";
			myBlurb.text = "If you don't know what adverse camber is, you'll know it when you see it. You'll need restraint to survive.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 16 selects index 17.
	/// </summary>
	void Onlevel16()
	{
		if 	(button16Sprite.spriteName == "stage16_sprite_unlocked")
			
		{
			selectedLevel = 17;
			myBotSprite.spriteName =  "stage16_bigthumb";
			myBlurbHeader.text = "Stage 16 - No boosting";
			myBlurb.text = "Gravity is your friend. You'll need to make the most of it to beat this stage because we're not letting you have any boosts.";
			myTip.text = "Tip: It's ok to point and laugh";

			
		}
		else if (button16Sprite.spriteName == "stage16_sprite_locked")
		{
			myBotSprite.spriteName =  "stage16_bigthumb";
			myBlurbHeader.text = "Stage 16 - No boosting";
			myBlurb.text = "Gravity is your friend. You'll need to make the most of it to beat this stage because we're not letting you have any boosts.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 17 selects index 18; the thumbnail is set before selectedLevel here, which changes
	/// nothing since both happen in one call.
	/// </summary>
	void Onlevel17()
	{
		if 	(button17Sprite.spriteName == "stage17_sprite_unlocked")
			
		{
			myBotSprite.spriteName =  "stage17_bigthumb";
			selectedLevel = 18;
			myBlurbHeader.text = "Stage 17 - Tangled";
			myBlurb.text = "Long, fast and smooth. This track packs a lot of distance into a small area. Well... Get to it!";
			myTip.text = "Tip: Using brakes is poor sport";

			
		}
		else if (button17Sprite.spriteName == "stage17_sprite_locked")
		{
			myBotSprite.spriteName =  "stage17_bigthumb";
			myBlurbHeader.text = "Stage 17 - Tangled";
			myBlurb.text = "Long, fast and smooth. This track packs a lot of distance into a small area. Well... Get to it!";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 18 selects index 19.
	/// </summary>
	void Onlevel18()
	{
		if 	(button18Sprite.spriteName == "stage18_sprite_unlocked")
			
		{
			selectedLevel = 19;
			myBotSprite.spriteName =  "stage18_bigthumb";
			myBlurbHeader.text = "Stage 18 - Ribbon";
			myBlurb.text = "Sweeping curves and long descents make up this fast flowing track. It's a real smooth operator.";
			myTip.text = "Tip: mayonnaise is evil";

			
		}
		else if (button18Sprite.spriteName == "stage18_sprite_locked")
		{
			myBotSprite.spriteName =  "stage18_bigthumb";
			myBlurbHeader.text = "Stage 18 - Ribbon";
			myBlurb.text = "Sweeping curves and long descents make up this fast flowing track. It's a real smooth operator.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Stage 19 selects index 20.
	/// </summary>
	void Onlevel19()
	{
		if 	(button19Sprite.spriteName == "stage19_sprite_unlocked")
			
		{
			selectedLevel = 20;
			myBotSprite.spriteName =  "stage19_bigthumb";
			myBlurbHeader.text = "Stage 19 - Dust Bite";
			myBlurb.text = "The workers were drunk when this track was built. Drunk on their hate for sensible racing lines and the 'law' of gravity.";
			myTip.text = "Tip: Just go for it, dude";

			
		}
		else if (button19Sprite.spriteName == "stage19_sprite_locked")
		{
			myBotSprite.spriteName =  "stage19_bigthumb";
			myBlurbHeader.text = "Stage 19 - Dust Bite";
			myBlurb.text = "The workers were drunk when this track was built. Drunk on their hate for sensible racing lines and the 'law' of gravity.";
			myTip.text = string.Empty;

			
		}
	}
	
	/// <summary>
	/// Last stage: index 21, the highest value selectedLevel takes, gated through
	/// level21UnlockedFlag.
	/// </summary>
	void Onlevel20()
	{
		if 	(button20Sprite.spriteName == "stage20_sprite_unlocked")
			
		{
			selectedLevel = 21;
			myBotSprite.spriteName =  "stage20_bigthumb";
			myBlurbHeader.text = "Stage 20 - Intestinator";
			myBlurb.text = "The longest, the fastest, the most punishing track this side of Ace Race 2. Get to it!";
			myTip.text = "Tip: This is your destiny!";

			
		}
		else if (button20Sprite.spriteName == "stage20_sprite_locked")
		{
			myBotSprite.spriteName =  "stage20_bigthumb";
			myBlurbHeader.text = "Stage 20 - Intestinator";
			myBlurb.text = "The longest, the fastest, the most punishing track this side of Ace Race 2. Get to it!";
			myTip.text = string.Empty;

			
		}
	}

	/// <summary>
	/// level2UnlockedFlag 0 gives the locked sprite, 1 the unlocked one, and any other value leaves
	/// the sprite untouched. Only Start calls this, so a flag changed later shows on the next menu
	/// start.
	/// </summary>
	void checkLevel1Lock()
	{
		if 	(level2UnlockedFlag == 0) //not unlocked
			
		{
			button1Sprite.spriteName = "stage1_sprite_locked";

		}
		else if 	(level2UnlockedFlag == 1) //unlocked
		{
			button1Sprite.spriteName = "stage1_sprite_unlocked";


		}
		
	}
	
	/// <summary>
	/// Button 2 follows level3UnlockedFlag, the same one-up offset.
	/// </summary>
	void checkLevel2Lock()
	{
		if 	(level3UnlockedFlag == 0) //not unlocked
		{
			button2Sprite.spriteName = "stage2_sprite_locked";

		}
		else if 	(level3UnlockedFlag == 1) //unlocked
		{
			button2Sprite.spriteName = "stage2_sprite_unlocked";


		}
		
	}
	
	/// <summary>
	/// Button 3 follows level4UnlockedFlag.
	/// </summary>
	void checkLevel3Lock()
	{
		if 	(level4UnlockedFlag == 0) //not unlocked
		{
			button3Sprite.spriteName = "stage3_sprite_locked";
			
		}
		else if 	(level4UnlockedFlag == 1) //unlocked
		{
			button3Sprite.spriteName = "stage3_sprite_unlocked";
			
			
		}
		
	}
	
	/// <summary>
	/// Button 4 follows level5UnlockedFlag.
	/// </summary>
	void checkLevel4Lock()
	{
		if 	(level5UnlockedFlag == 0) //not unlocked
		{
			button4Sprite.spriteName = "stage4_sprite_locked";
			
		}
		else if 	(level5UnlockedFlag == 1) //unlocked
		{
			button4Sprite.spriteName = "stage4_sprite_unlocked";
			
			
		}
		
	}
	
	/// <summary>
	/// Button 5 follows level6UnlockedFlag.
	/// </summary>
	void checkLevel5Lock()
	{
		if 	(level6UnlockedFlag == 0) //not unlocked
		{
			button5Sprite.spriteName = "stage5_sprite_locked";
			
		}
		else if 	(level6UnlockedFlag == 1) //unlocked
		{
			button5Sprite.spriteName = "stage5_sprite_unlocked";
			
			
		}
		
	}
	
	/// <summary>
	/// Button 6 follows level7UnlockedFlag.
	/// </summary>
	void checkLevel6Lock()
	{
		if 	(level7UnlockedFlag == 0) //not unlocked
		{
			button6Sprite.spriteName = "stage6_sprite_locked";
			
		}
		else if 	(level7UnlockedFlag == 1) //unlocked
		{
			button6Sprite.spriteName = "stage6_sprite_unlocked";
			
			
		}
		
	}
	
	/// <summary>
	/// Button 7 follows level8UnlockedFlag.
	/// </summary>
	void checkLevel7Lock()
	{
		if 	(level8UnlockedFlag == 0) //not unlocked
		{
			button7Sprite.spriteName = "stage7_sprite_locked";
			
		}
		else if 	(level8UnlockedFlag == 1) //unlocked
		{
			button7Sprite.spriteName = "stage7_sprite_unlocked";
			
			
		}
		
	}
	
	/// <summary>
	/// Button 8 follows level9UnlockedFlag.
	/// </summary>
	void checkLevel8Lock()
	{
		if 	(level9UnlockedFlag == 0) //not unlocked
		{
			button8Sprite.spriteName = "stage8_sprite_locked";
			
		}
		else if 	(level9UnlockedFlag == 1) //unlocked
		{
			button8Sprite.spriteName = "stage8_sprite_unlocked";
			
			
		}		
	}
		
		/// <summary>
		/// Button 9 follows level10UnlockedFlag.
		/// </summary>
		void checkLevel9Lock()
		{
			if 	(level10UnlockedFlag == 0) //not unlocked
			{
				button9Sprite.spriteName = "stage9_sprite_locked";
				
			}
			else if 	(level10UnlockedFlag == 1) //unlocked
			{
				button9Sprite.spriteName = "stage9_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 10 follows level11UnlockedFlag.
		/// </summary>
		void checkLevel10Lock()
		{
			if 	(level11UnlockedFlag == 0) //not unlocked
			{
				button10Sprite.spriteName = "stage10_sprite_locked";
				
			}
			else if 	(level11UnlockedFlag == 1) //unlocked
			{
				button10Sprite.spriteName = "stage10_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 11 follows level12UnlockedFlag.
		/// </summary>
		void checkLevel11Lock()
		{
			if 	(level12UnlockedFlag == 0) //not unlocked
			{
				button11Sprite.spriteName = "stage11_sprite_locked";
				
			}
			else if 	(level12UnlockedFlag == 1) //unlocked
			{
				button11Sprite.spriteName = "stage11_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 12 follows level13UnlockedFlag.
		/// </summary>
		void checkLevel12Lock()
		{
			if 	(level13UnlockedFlag == 0) //not unlocked
			{
				button12Sprite.spriteName = "stage12_sprite_locked";
				
			}
			else if 	(level13UnlockedFlag == 1) //unlocked
			{
				button12Sprite.spriteName = "stage12_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 13 follows level14UnlockedFlag.
		/// </summary>
		void checkLevel13Lock()
		{
			if 	(level14UnlockedFlag == 0) //not unlocked
			{
				button13Sprite.spriteName = "stage13_sprite_locked";
				
			}
			else if 	(level14UnlockedFlag == 1) //unlocked
			{
				button13Sprite.spriteName = "stage13_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 14 follows level15UnlockedFlag.
		/// </summary>
		void checkLevel14Lock()
		{
			if 	(level15UnlockedFlag == 0) //not unlocked
			{
				button14Sprite.spriteName = "stage14_sprite_locked";
				
			}
			else if 	(level15UnlockedFlag == 1) //unlocked
			{
				button14Sprite.spriteName = "stage14_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 15 follows level16UnlockedFlag.
		/// </summary>
		void checkLevel15Lock()
		{
			if 	(level16UnlockedFlag == 0) //not unlocked
			{
				button15Sprite.spriteName = "stage15_sprite_locked";
				
			}
			else if 	(level16UnlockedFlag == 1) //unlocked
			{
				button15Sprite.spriteName = "stage15_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 16 follows level17UnlockedFlag.
		/// </summary>
		void checkLevel16Lock()
		{
			if 	(level17UnlockedFlag == 0) //not unlocked
			{
				button16Sprite.spriteName = "stage16_sprite_locked";
				
			}
			else if 	(level17UnlockedFlag == 1) //unlocked
			{
				button16Sprite.spriteName = "stage16_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 17 follows level18UnlockedFlag.
		/// </summary>
		void checkLevel17Lock()
		{
			if 	(level18UnlockedFlag == 0) //not unlocked
			{
				button17Sprite.spriteName = "stage17_sprite_locked";
				
			}
			else if 	(level18UnlockedFlag == 1) //unlocked
			{
				button17Sprite.spriteName = "stage17_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 18 follows level19UnlockedFlag.
		/// </summary>
		void checkLevel18Lock()
		{
			if 	(level19UnlockedFlag == 0) //not unlocked
			{
				button18Sprite.spriteName = "stage18_sprite_locked";
				
			}
			else if 	(level19UnlockedFlag == 1) //unlocked
			{
				button18Sprite.spriteName = "stage18_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 19 follows level20UnlockedFlag.
		/// </summary>
		void checkLevel19Lock()
		{
			if 	(level20UnlockedFlag == 0) //not unlocked
			{
				button19Sprite.spriteName = "stage19_sprite_locked";
				
			}
			else if 	(level20UnlockedFlag == 1) //unlocked
			{
				button19Sprite.spriteName = "stage19_sprite_unlocked";
				
				
			}		
		}
		
		/// <summary>
		/// Button 20 follows level21UnlockedFlag, the last flag copied in Start.
		/// </summary>
		void checkLevel20Lock()
		{
			if 	(level21UnlockedFlag == 0) //not unlocked
			{
				button20Sprite.spriteName = "stage20_sprite_locked";
				
			}
			else if 	(level21UnlockedFlag == 1) //unlocked
			{
				button20Sprite.spriteName = "stage20_sprite_unlocked";
				
				
			}		
		}
	}
