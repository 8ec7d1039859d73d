/*
 * Tracks the player vehicle's passage through trigger colliders. Zero-ID triggers cause boosts,
 * jumps, failure effects or a level reload, depending on their type. Positive-ID checkpoints must
 * be hit in order, from 1 up to the count read from CheckNumHolder. Trigger handling and Update
 * only raise flags; FixedUpdate consumes them to apply impulses, particles and the finish panel
 * swap, and it also refreshes the speedometer label. Reaching the last checkpoint schedules either
 * the success screen or, if the timer has already finished, a failure fade and level reload, each
 * after a three-second coroutine delay.
 */
using UnityEngine;
using System.Collections;


public class CheckpointManagerPlayer : MonoBehaviour {

	public float musicAudioVolume;
	public float carAudioVolume;

	private int totalCheckpoints;
	private int thisCheckpoint;
	private int thisCheckpointType;
	private Rigidbody someRigidBody;
	private bool isBoosting;
	private bool isJumping;
	private bool isSpeeding;
	private float speedoFloat;
	private int speedoInt2;
	private string speedoString;
	public ParticleSystem particle1;
	public ParticleSystem particle2;
	public ParticleSystem particle3;
	public ParticleSystem particle4;
	public ParticleSystem particle5;
	public UILabel speedoLabel;
	public TimerScript mytimerScript;
	public Camera finishCam;
	public Camera carCam;
	public GameObject finishPanel;
	public UILabel stageTime;
	public UILabel yourTime;
	public UILabel remainingTime;

	public GameObject LBut;
	public GameObject RBut;
	public GameObject MmBut;
	public GameObject ResetBut;
	public GameObject HbrakeBut;
	public GameObject BrakeBut;
	public GameObject ThrottBut;

	public bool FinishFlag;
	public GameObject myCarStopper;

	//audio
	public AudioSource myFailSound;
	public AudioSource myTrackMusic;
	public AudioSource myBoostSound;
	public AudioSource myJumpSound;
	public AudioSource myCheckSound;
	private AudioSource MainCamMusic;
	private GameObject MainPlayerCam;

	public FinishCamAudioScript myfinishAudioScript;
		
	public AudioSource positiveSource;

	public Camera mymainEffectCam;
	public GrayscaleEffect myGrayscaleScriptX;
	private CameraFadeJS myFade;

	// for pesistent data
	public PersistentDataScript myPerAudioScript;
	public GameObject myPerAudioObject;

	// for one more car audio volume
	public GameObject myCarAudioObj;

	// added to prevent checkpoint skipping
	private int nextExpected = 1;
	/// <summary>
	/// Deactivated once the final checkpoint is reached before the timer finishes.
	/// </summary>
	public GameObject lastCol;




	/// <summary>
	/// Reads the saved music and car volumes from PersistentData and looks up cameras and effects
	/// by object name, so every named object must exist in the scene.
	/// </summary>
	void Start () {
		 // for peristent data
		myPerAudioObject = GameObject.Find ("PersistentData");
		myPerAudioScript = myPerAudioObject.GetComponent<PersistentDataScript>();
		
		musicAudioVolume = myPerAudioScript.musVol;
		carAudioVolume = myPerAudioScript.carVol;
	

		// camera fade
		myFade = carCam.GetComponent<CameraFadeJS> ();

		// for grayscale effect
		mymainEffectCam = GameObject.Find ("Player_Truck_MainCamera").camera;
		myGrayscaleScriptX = mymainEffectCam.GetComponent<GrayscaleEffect>();
		myGrayscaleScriptX.enabled = false;

		MainPlayerCam = GameObject.Find ("Player_Truck_MainCamera");
		MainCamMusic = MainPlayerCam.GetComponent<AudioSource> ();

		// how many Checkpoints

		GameObject checkerHolder = GameObject.Find ("CheckNumHolder");
		CheckNumScript checkNumScript = checkerHolder.GetComponent<CheckNumScript> ();

		// Highest checkpoint ID; reaching it in sequence ends the stage.
		totalCheckpoints = checkNumScript.Checknums;

		someRigidBody = GetComponent<Rigidbody>();

		// camera tasks
		finishCam.enabled = false;


		// Must run after MainCamMusic is fetched, since setVolumes writes to it.
		setVolumes ();

		//set the car audio separately
		myCarAudioObj = GameObject.Find ("Player_Truck");
		// Goes by message, so a component on Player_Truck must have a method named setTheCarAudio.
		myCarAudioObj.SendMessage ("setTheCarAudio",carAudioVolume);


	}

	/// <summary>
	/// Only raises the flag; the panel swap itself happens on the next FixedUpdate.
	/// </summary>
	private void ShowFinishScreen()
	{

		FinishFlag = true;



	}

	/// <summary>
	/// Track music, the main camera source and positiveSource take the music volume; the fail,
	/// boost, jump and checkpoint sounds take the car volume.
	/// </summary>
	private void setVolumes()
	{
		myTrackMusic.volume = musicAudioVolume;
		myFailSound.volume = carAudioVolume;
		myBoostSound.volume = carAudioVolume;
		myJumpSound.volume = carAudioVolume;
		myCheckSound.volume = carAudioVolume;
		MainCamMusic.volume = musicAudioVolume;
		positiveSource.volume = musicAudioVolume;
	}




	private void HideOtherUIElements()
	{
		LBut.SetActive (false);
		RBut.SetActive (false);
		MmBut.SetActive (false);
		ResetBut.SetActive (false);
		HbrakeBut.SetActive (false);
		BrakeBut.SetActive (false);
		ThrottBut.SetActive (false);



	}

	/// <summary>
	/// Every trigger the car enters needs a CheckpointScript, because its fields are read without a
	/// null check.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// there has to be a rigid body on the car!

		CheckpointScript checkpointScript = other.GetComponent<CheckpointScript> ();
		
		thisCheckpoint = checkpointScript.checkpointID;
		thisCheckpointType = checkpointScript.checkpointType;
		
		// Type 1 queues a forward boost, 2 stops the music and greys the screen, 3 only logs, 4
		// queues an upward jump and 5 reloads the level; other types do nothing.
		if (thisCheckpoint == 0) {
						if (thisCheckpointType == 1)
			{
				myBoostSound.Play();
				FirePlayerParticles4();
				isBoosting = true;
				
			}
			
			else if (thisCheckpointType == 2)
			{
				myTrackMusic.Stop();
				myFailSound.Play();
				myGrayscaleScriptX.enabled = true;
				
			}
			
			else if (thisCheckpointType == 3)
			{
				Debug.Log("restored");
				
			}
			else if (thisCheckpointType == 4)
			{
				myJumpSound.Play();
				FirePlayerParticles3();
				isJumping = true;
				
			}
			
			else if (thisCheckpointType == 5)
			{  
				Application.LoadLevel(Application.loadedLevel);
				
			}
		}
				
		else if (thisCheckpoint > 0) {
						
						// Out-of-order hits fall through, so checkpoints cannot be skipped. With 4
						// in total, hitting 1, 2 and 3 raises nextExpected to 4, and only then
						// does checkpoint 4 end the stage.
						if (thisCheckpoint == nextExpected) {


								// The first checkpoint starts the stage timer.
								if (thisCheckpoint == 1) {
										nextExpected ++;
										FirePlayerParticles1 ();
										mytimerScript.UnPause ();
										myCheckSound.Play ();
								} else if (thisCheckpoint == totalCheckpoints && !mytimerScript.hasFinished) {
										FirePlayerParticles2 ();
										mytimerScript.Pause ();
										carCam.enabled = false;
										finishCam.enabled = true;
										HideOtherUIElements ();
										MainCamMusic.Stop ();
										positiveSource.Play ();
										lastCol.SetActive (false);

					// The car stops at once, while the finish screen and success audio follow
					// three seconds later.
					pauseFinish();
					myCarStopper.SendMessage("stopTheCar");

								} else if (thisCheckpoint == totalCheckpoints && mytimerScript.hasFinished) {
					
										// Reaching the end after the timer has finished plays the
										// fail sound, fades the camera and reloads the level after
										// three seconds.
										pauseFinishFail();
										HideOtherUIElements ();
										myCarStopper.SendMessage ("stopTheCar");
								
								} else if (thisCheckpoint > 1 && thisCheckpoint < totalCheckpoints) {
					nextExpected ++;
										FirePlayerParticles1 ();
										myCheckSound.Play ();
								}
		
			
				}
		}	
		
		
	}

	private void FirePlayerParticles1()
	{
		particle1.Play();
	}

	private void FirePlayerParticles2()
	{
		particle2.Play();
	}

	private void FirePlayerParticles3()
	{
		particle3.Play();
	}

	private void FirePlayerParticles4()
	{
		particle4.Play();
	}




	/// <summary>
	/// Consumes at most one flag per physics step, in the order boost, jump, speed particle,
	/// finish; a flag raised together with an earlier one stays set until a later step.
	/// </summary>
	void FixedUpdate()
	{
		

		speedoFloat = rigidbody.velocity.magnitude;
		// The speed is truncated and then doubled for display: a magnitude of 12.7 becomes 12 and
		// is shown as 24 MPH.
		int speedoInt = (int)speedoFloat;
		speedoInt2 = speedoInt * 2;

		speedoString = speedoInt2.ToString ();

		speedoLabel.text = speedoString + " MPH";

		if (isBoosting)
		{
			// A relative force acts in local space, so the boost follows the car's facing.
			rigidbody.AddRelativeForce( Vector3.forward * 30000, ForceMode.Impulse);
			isBoosting = false;
		}
		
		else if (isJumping)
		{
			rigidbody.AddRelativeForce( Vector3.up * 45000, ForceMode.Impulse);
			isJumping = false;
			
		}
		
		else if (isSpeeding)
		{
			particle5.Emit(1);
			isSpeeding = false;
		}

		else if (FinishFlag)
		{
			// Cleared first so the panel swap runs only once per finish.
			FinishFlag = false;

			NGUITools.SetActive(GameObject.Find ("FinishAnchor"), true);
			NGUITools.SetActive(GameObject.Find ("Datapanel"), false);

			

			
		}

		
		
	}



	void Update () {
		
		// Update may set this many times between physics steps, but FixedUpdate emits only one
		// particle per step while the speed stays above 50.
		if (someRigidBody.velocity.magnitude > 50)
		{
			isSpeeding = true;
		}
			
		
		
	}

	public void FadeOutMusic()
	{
		StartCoroutine(FadeMusic());
	}

	IEnumerator FadeMusic()
	{
		while (MainCamMusic.volume > 0.1f)
		{
			// Each frame moves the volume a deltaTime fraction toward zero: 1.0 with a deltaTime
			// of 0.02 becomes 0.98, so the decay slows as it goes. Once below 0.1 the loop ends
			// and the volume snaps to 0.
			MainCamMusic.volume = Mathf.Lerp(MainCamMusic.volume, 0, Time.deltaTime);
			
			yield return 0;
		}
		MainCamMusic.volume = 0;
	}

	public void pauseFinishFail()
	{
		myTrackMusic.Stop();
		myFailSound.Play();
		myFade.fadeOut();
		StartCoroutine(pauseforFinishFail());
	}
		
	/// <summary>
	/// Leaves three seconds for the fade and the fail sound before the reload.
	/// </summary>
	IEnumerator pauseforFinishFail()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel(Application.loadedLevel);
	}

	public void pauseFinish()
	{
		StartCoroutine(pauseforFinish());
	}

	IEnumerator pauseforFinish()
	{
		yield return new WaitForSeconds(3);
		ShowFinishScreen();
		myfinishAudioScript.playSuccess();
	}
}
