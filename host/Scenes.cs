/*
 * Registers the game's scenes by build index and builds each one in code: named objects,
 * components, and the game scripts' fields wired to one another. Engine.Load runs each builder
 * inside Engine.Build, so components added while it runs wake only after it returns, and every
 * field set below is in place before any Awake or OnEnable. The stage builder makes one set of HUD
 * controls, sounds, cameras and labels and hands the same instances to several scripts, so a
 * change made through one script is seen by all of them.
 */
using UnityEngine;

/// <summary>
/// The scenes the game loads, built in code with only the objects that the scripts find by name or
/// hold in fields, each field set as an inspector would. No art. Build order is start order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every stage has this many ordered checkpoints; CheckNumHolder gets the same number, and the
	/// checkpoint loop makes IDs 1 to 3, the last of which becomes the truck's lastCol.
	/// </summary>
	public const int checkpoints = 3;
	/// <summary>
	/// Seconds on the timer at the start of a stage, the same for all twenty stages.
	/// </summary>
	public const float stageTime = 30f;

	public static void Register ()
	{
		Engine.AddScene (0, "Boot", Boot);
		Engine.AddScene (1, "MainMenu", MainMenu);
		// Build indices 2 to 21 are Stage1 to Stage20; e.g. level 21 gives stage 20, the only
		// stage with L20Script.
		for (int level = 2; level <= 21; level++) {
			// A new variable on each pass, so each lambda keeps its own stage number; capturing
			// level, which the for loop shares across passes, would give every lambda the value 22
			// the loop ends on.
			int stage = level - 1;
			Engine.AddScene (level, "Stage" + stage, () => Stage (stage));
		}
		// Ending is registered with no objects.
		Engine.AddScene (22, "Ending", () => { });
	}

	/// <summary>
	/// The parent is set before the active flag, so an object made with active false under an
	/// active parent is itself inactive, and one made active under an inactive parent is still
	/// inactive in the hierarchy.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj (name, parent, active).AddComponent<T> ();
	}

	static void Boot ()
	{
		Add<PersistentDataScript> ("PersistentData");
	}

	static void MainMenu ()
	{
		GameObject mainAnchor = Obj ("Anchor - CenterMM");
		GameObject mainPanel = Obj ("MainMenuPanelLow", mainAnchor);
		// The help and volume panels and the level-select window and icons start inactive, so they
		// and their children get no Start or Update until something activates them.
		Obj ("MainMenuPanelHelp", Obj ("Anchor - CenterHelp"), false);
		GameObject volPanel = Obj ("PanelVol", Obj ("AnchorCentreSettings"), false);
		GameObject selectRoot = Obj ("LevelSelectRoot");
		GameObject window = Obj ("LevelSelectPanelWindow", selectRoot, false);
		GameObject icons = Obj ("LevelSelectPanelClipped", selectRoot, false);

		MainMenuScript menu = Add<MainMenuScript> ("MainMenu");
		menu.myMuteSource = Add<AudioSource> ("myMuteSource");
		menu.myMuteObject = Add<UISprite> ("myMuteObject", mainPanel).gameObject;
		menu.myBotobject = Add<UISprite> ("myBotobject", window).gameObject;
		menu.myBlurbHeader = Add<UILabel> ("myBlurbHeader", window);
		menu.myBlurb = Add<UILabel> ("myBlurb", window);
		menu.myTip = Add<UILabel> ("myTip", window);
		// Sets the fields button1Object to button20Object by name through reflection, each to a
		// sprite object under the inactive icon panel.
		for (int i = 1; i <= 20; i++)
			typeof(MainMenuScript).GetField ("button" + i + "Object").SetValue (menu, Add<UISprite> ("button" + i + "Object", icons).gameObject);
		// Both sliders sit in the inactive volume panel and send their change message to the menu
		// object; UISlider clamps its value to 0..1 and sends only when the value changes.
		menu.musicSlider = Slider ("musicSlider", volPanel, menu.gameObject, "OnMusicSliderChange");
		menu.carSlider = Slider ("carSlider", volPanel, menu.gameObject, "OnCarSliderChange");
	}

	static UISlider Slider (string name, GameObject panel, GameObject receiver, string function)
	{
		UISlider slider = Add<UISlider> (name, panel);
		slider.eventReceiver = receiver;
		slider.functionName = function;
		return slider;
	}

	static void Stage (int stage)
	{
		// The seven HUD controls, shared by every script that shows or hides them.
		GameObject thrott = Control<ThrottPos> ("ThrottleButt");
		GameObject brake = Control<BrakePos> ("BrakeButt");
		GameObject hbrake = Control<HbrakePos> ("HBrakeButt");
		GameObject left = Control<LeftPos> ("LeftButt");
		GameObject right = Control<RightPos> ("RightButt");
		GameObject reset = Control<ResetPos> ("ResetButt");
		GameObject menu = Control<MMPos> ("ReloadButt");
		// Datapanel holds the timer and speedometer labels; finishPanel, under its own anchor,
		// starts inactive and holds the three finish labels that the timer and the truck share.
		GameObject dataPanel = Obj ("Datapanel");
		GameObject finishPanel = Obj ("finishPanel", Obj ("FinishAnchor"), false);
		GameObject tapScreen = Obj ("TapScreen", null, false);
		AudioSource lowBeep = Add<AudioSource> ("lowBeep");
		AudioSource highBeep = Add<AudioSource> ("highBeep");

		GameObject mainCamObject = Obj ("Player_Truck_MainCamera");
		Camera mainCam = mainCamObject.AddComponent<Camera> ();
		// Engine.Render skips a disabled Camera, so the truck camera has no frame until a script
		// enables it; its GrayscaleEffect gets a shader named Grayscale, whose name the effect's
		// material takes and shows in each frame it draws.
		mainCam.enabled = false;
		mainCamObject.AddComponent<AudioSource> ();
		mainCamObject.AddComponent<GrayscaleEffect> ().shader = new Shader { name = "Grayscale" };
		mainCamObject.AddComponent<CameraFadeJS> ();
		Camera orbitCam = Add<Camera> ("OCam");
		// Cam1 is an inactive object, while StartCam2 and StartCam3 stay active with only their
		// Camera disabled, so the scripts added to those two objects still get Start and Update.
		Camera cam1 = Add<Camera> ("Cam1", null, false);
		Camera cam2 = Add<Camera> ("StartCam2");
		Camera cam3 = Add<Camera> ("StartCam3");
		cam2.enabled = cam3.enabled = false;
		Camera finishCam = Add<Camera> ("finishCam");
		finishCam.gameObject.AddComponent<CameraFadeJS> ();

		// A chain of start-camera scripts: start1 holds start2 and start2 holds start3; start1 and
		// start3 also get the same seven controls, and start3 the orbit camera and data panel.
		StartCam1Script start1 = Add<StartCam1Script> ("Cam1script");
		start1.startCam1 = cam1;
		start1.startCam2 = cam2;
		start1.maincarCam = mainCam;
		start1.lowBeep = lowBeep;
		start1.gasPedal = thrott;
		start1.brakePedal = brake;
		start1.hbrakePedal = hbrake;
		start1.leftPedal = left;
		start1.rightPedal = right;
		start1.resetLevel = reset;
		start1.returntoMM = menu;
		StartCam2Script start2 = cam2.gameObject.AddComponent<StartCam2Script> ();
		start1.startcam2script = start2;
		start2.startCam2 = cam2;
		start2.startCam3 = cam3;
		start2.lowBeep = lowBeep;
		StartCam3Script start3 = cam3.gameObject.AddComponent<StartCam3Script> ();
		start2.startcam3script = start3;
		start3.startCam3 = cam3;
		start3.maincam = mainCam;
		start3.OrbitCam = orbitCam;
		start3.highBeep = highBeep;
		start3.gasPedal = thrott;
		start3.brakePedal = brake;
		start3.hbrakePedal = hbrake;
		start3.leftPedal = left;
		start3.rightPedal = right;
		start3.re = reset;
		start3.mm = menu;
		start3.DatPan = dataPanel;

		// GameUIScript starts before OrbitCamStart, whose Start reads the flag it sets.
		GameUIScript ui = Add<GameUIScript> ("GameUI");
		ui.Cam1script = start1;
		ui.Cam1 = cam1.gameObject;
		ui.TapScreen = tapScreen;
		ui.mainCarcam = mainCam;
		ui.OCam = orbitCam;
		ui.ThrottleButt = thrott;
		ui.BrakeButt = brake;
		ui.HBrakeButt = hbrake;
		ui.LeftButt = left;
		ui.RightButt = right;
		ui.ResetButt = reset;
		ui.ReloadButt = menu;
		ui.DataUI = dataPanel;
		ui.myFinalFinishCam = finishCam.gameObject;
		OrbitCamStart orbit = orbitCam.gameObject.AddComponent<OrbitCamStart> ();
		ui.orbitcamScript = orbit;
		orbit.Thrott = thrott;
		orbit.Br = brake;
		orbit.Hbr = hbrake;
		orbit.Lef = left;
		orbit.Rig = right;
		orbit.Pau = menu;
		orbit.Res = reset;
		orbit.Datapan = dataPanel;

		// The timer's three finish labels are also given to the truck below as stageTime, yourTime
		// and remainingTime, so both scripts write to the same labels.
		TimerScript timer = Add<TimerScript> ("mytimerScript");
		timer.timeRemaining = stageTime;
		timer.timerLabel = Add<UILabel> ("timerLabel", dataPanel);
		timer.finishStageTime = Add<UILabel> ("finishStageTime", finishPanel);
		timer.finishYourTime = Add<UILabel> ("finishYourTime", finishPanel);
		timer.finishRemaining = Add<UILabel> ("finishRemaining", finishPanel);

		// The ordered checkpoints get IDs 1 to 3 and type 0, and the five pads get ID 0 and types
		// 1 to 5; lastCol ends as the Checkpoint3 object.
		Add<CheckNumScript> ("CheckNumHolder").Checknums = checkpoints;
		GameObject lastCol = null;
		for (int id = 1; id <= checkpoints; id++)
			lastCol = Checkpoint ("Checkpoint" + id, id, 0);
		for (int type = 1; type <= 5; type++)
			Checkpoint ("Pad" + type, 0, type);

		GameObject truck = Obj ("Player_Truck");
		// Impulses are divided by this mass: an AddRelativeForce of 3000 along the truck's forward
		// axis adds 2 to its velocity in that direction.
		truck.AddComponent<Rigidbody> ().mass = 1500f;
		truck.AddComponent<Collider> ();
		truck.AddComponent<CarAudioScript> ();
		truck.AddComponent<KillInputs> ();
		truck.AddComponent<ResetCarScript> ();
		CheckpointManagerPlayer car = truck.AddComponent<CheckpointManagerPlayer> ();
		car.particle1 = Add<ParticleSystem> ("particle1", truck);
		car.particle2 = Add<ParticleSystem> ("particle2", truck);
		car.particle3 = Add<ParticleSystem> ("particle3", truck);
		car.particle4 = Add<ParticleSystem> ("particle4", truck);
		car.particle5 = Add<ParticleSystem> ("particle5", truck);
		car.speedoLabel = Add<UILabel> ("speedoLabel", dataPanel);
		car.mytimerScript = timer;
		car.finishCam = finishCam;
		car.carCam = mainCam;
		car.finishPanel = finishPanel;
		car.stageTime = timer.finishStageTime;
		car.yourTime = timer.finishYourTime;
		car.remainingTime = timer.finishRemaining;
		car.LBut = left;
		car.RBut = right;
		car.MmBut = menu;
		car.ResetBut = reset;
		car.HbrakeBut = hbrake;
		car.BrakeBut = brake;
		car.ThrottBut = thrott;
		// The car stopper is the truck object itself, not a child.
		car.myCarStopper = truck;
		car.myFailSound = Add<AudioSource> ("myFailSound", truck);
		car.myTrackMusic = Add<AudioSource> ("myTrackMusic", truck);
		car.myBoostSound = Add<AudioSource> ("myBoostSound", truck);
		car.myJumpSound = Add<AudioSource> ("myJumpSound", truck);
		car.myCheckSound = Add<AudioSource> ("myCheckSound", truck);
		car.positiveSource = Add<AudioSource> ("positiveSource", truck);
		// The success sound script goes on the finish camera, the same object that carries the
		// fade.
		car.myfinishAudioScript = finishCam.gameObject.AddComponent<FinishCamAudioScript> ();
		car.lastCol = lastCol;

		Add<UPSideDownCheck> ("UPSideDownCheck").myResetCarObject = truck;
		// Only stage 20, build index 21, gets L20Script and its particle system.
		if (stage == 20)
			Add<L20Script> ("L20Script").finalParticles = Add<ParticleSystem> ("finalParticles");
	}

	/// <summary>
	/// Each HUD control is a root object with a GUITexture and its position script T on that same
	/// object.
	/// </summary>
	static GameObject Control<T> (string name) where T : Component
	{
		GameObject go = Obj (name);
		go.AddComponent<GUITexture> ();
		go.AddComponent<T> ();
		return go;
	}

	/// <summary>
	/// Each checkpoint or pad is a root object with a CheckpointScript and a Collider; the object
	/// is returned so the caller can keep the last checkpoint.
	/// </summary>
	static GameObject Checkpoint (string name, int id, int type)
	{
		CheckpointScript point = Add<CheckpointScript> (name);
		point.checkpointID = id;
		point.checkpointType = type;
		point.gameObject.AddComponent<Collider> ();
		return point.gameObject;
	}
}
