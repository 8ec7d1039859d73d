/*
 * Chooses how a level opens from persistent data. On a level's first run it shows the tap screen
 * and tells the orbit camera script to hide the controls. Otherwise it plays the car camera's
 * music, switches to the car camera and shows the driving controls. Tapping marks the level as
 * run, and the end-of-game handler fades a camera out and loads a scene based on completion state.
 */
using UnityEngine;
using System.Collections;

public class GameUIScript : MonoBehaviour 
{
	public StartCam1Script Cam1script;
	
	// Start Camera Objects
	public GameObject Cam1;
	public GameObject TapScreen;
	
	//Player Camera Components
	public Camera mainCarcam;
	public Camera OCam;
	
	// Level / Intro Objects
	public bool demoBool;

	// Persistent Data Scrips and Objects
	public  GameObject perObject;
	public  PersistentDataScript perScript;

	// UI Buttons
	public GameObject ThrottleButt;
	public GameObject BrakeButt;
	public GameObject HBrakeButt;
	public GameObject LeftButt;
	public GameObject RightButt;
	public GameObject ResetButt;
	public GameObject ReloadButt;
	public GameObject DataUI;

	public OrbitCamStart orbitcamScript;
	
	//Music Source
	private AudioSource MainCamMusic;
	
	// Camera GameObjects in Scene
	private GameObject MainPlayerCam;

	public GameObject myFinalFinishCam;
	/// <summary>
	/// Copied from completedGame in Start; onContinueFinal acts only on 1 or 0, so any other value
	/// fades and loads nothing.
	/// </summary>
	int gameHasCompleted;
	
	
	
	// Activates whenever a new level loads
	void OnLevelWasLoaded(int level)
	{
		// PersistentObject Values (in Scene)
		perObject = GameObject.Find ("PersistentData");
		// Start reads perScript, so it must already be assigned, either here or in the inspector,
		// before Start runs.
		perScript =perObject.GetComponent<PersistentDataScript>();
		//Last Demo Value Set from the previous level
		demoBool = perScript.levelHasRun;
	}
	// Simple switch for Intro camera or AudioIntroCam
	void Start () 
	{
		
		gameHasCompleted = perScript.completedGame;
		
		MainPlayerCam = GameObject.Find ("Player_Truck_MainCamera");
		MainCamMusic = MainPlayerCam.GetComponent<AudioSource>();

		demoBool = perScript.levelHasRun;
		
		// Both branches also set orbitCamHide, which OrbitCamStart reads in its own Start to hide
		// or show its controls.
		if (demoBool ==false)
		{

			orbitcamScript.orbitCamHide = true;
			LongStart();

		}
		if (demoBool == true)
		{

			orbitcamScript.orbitCamHide = false;
			ShortStart();
		}
	}
	
	public void onContinueFinal()
	{
		if(gameHasCompleted == 1)
		{
			// Both branches send the same fadeOut; each coroutine then waits 3 seconds before
			// loading, so the fade runs before the scene changes.
			myFinalFinishCam.SendMessage("fadeOut");
			
			StartCoroutine(onContinueFinalShort () );
		}
		if(gameHasCompleted == 0)
		{
			myFinalFinishCam.SendMessage("fadeOut");
			
			StartCoroutine(onContinueFinalX () );
			
		}
		
	}
	
	IEnumerator onContinueFinalX()
	{
		
		yield return new WaitForSeconds(3);
		Application.LoadLevel(22);
	}
	
	IEnumerator onContinueFinalShort()
	{
		
		yield return new WaitForSeconds(3);
		Application.LoadLevel(0);
	}

	// Cam 1 Start  -----------------------------------------------------------------------
	void OnTaptoContinue()
	{
		Cam1.SetActive (true);
		Cam1script.cam1Running = true;
		TapScreen.SetActive (false);
		// Marking the level as run makes the next Start of this script, for example after
		// ReloadLevel, take the ShortStart path.
		perScript.levelHasRun = true;
		demoBool = perScript.levelHasRun;
	}

	void ShortStart()
	{

		MainCamMusic.Play();
		TapScreen.SetActive (false);
		mainCarcam.enabled = true;
		OCam.enabled = false;
		ThrottleButt.SetActive (true);
		BrakeButt.SetActive (true);
		HBrakeButt.SetActive (true);
		LeftButt.SetActive (true);
		RightButt.SetActive (true);
		ResetButt.SetActive (true);
		ReloadButt.SetActive (true);
		DataUI.SetActive (true);
		
	}
	
	void LongStart()
	{
		TapScreen.SetActive (true);


	}
	
	
	//	 ----------------- UI Functions ------------
	
void ReloadLevel()
	{
		// Writes PlayerPrefs to disk before the scene is replaced.
		PlayerPrefs.Save();
		
		Application.LoadLevel(Application.loadedLevel);
	}

	void ReturnToLevelSelect()
	{
		PlayerPrefs.Save();
		
		Application.LoadLevel("MainMenu");
	}

}
