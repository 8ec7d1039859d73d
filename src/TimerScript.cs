using UnityEngine;

/// <summary>
/// Counts the stage time down once UnPause is called, greys the view when it passes zero, and on
/// Pause shows the finish times, stores a new best and may unlock the next stage. Scene indexes 2
/// to 21 each have their own best-time key; 0 and 1 have none.
/// </summary>
public class TimerScript : MonoBehaviour {
	
	private bool clockRunning;
	public UILabel timerLabel;
	private string timeString;
	public bool hasFinished;
	public Camera mainEffectCam;
	public GrayscaleEffect myGrayscaleScript;
	/// <summary>
	/// Starting time in seconds. Awake and Start copy it before it counts down, so an Inspector
	/// value sets both the unlock limit and the stage time shown.
	/// </summary>
	public float timeRemaining = 10f;


	public float endStageTime;
	public float endStageTimeEnd;
	public float endYourTime;
	public UILabel finishStageTime;
	public UILabel finishYourTime;
	public UILabel finishRemaining;
	private string yourTimeString;
	private string yourTimeRemainingString;
	private string yourStageTimeString;

	/// <summary>
	/// Set only in OnLevelWasLoaded. If that never runs for this scene, it stays 0 and checkRaceEnd
	/// stores nothing.
	/// </summary>
	private int currentLevelLoaded;

	/// <summary>
	/// 1 means the next stage is unlocked; this is the value written to the unlock key.
	/// </summary>
	private int tempUnlockFlag;
	private float tempTimeRemaining;
	public PersistentDataScript tempMyDataScript;
	public GameObject tempMyDataObject;

	/// <summary>
	/// Best times read from PlayerPrefs. 0 means no best is stored yet, since GetFloat returns 0
	/// for a missing key.
	/// </summary>
	private float level2BestTimeReturn;
	private float level3BestTimeReturn;
	private float level4BestTimeReturn;
	private float level5BestTimeReturn;
	private float level6BestTimeReturn;
	private float level7BestTimeReturn;
	private float level8BestTimeReturn;
	private float level9BestTimeReturn;
	private float level10BestTimeReturn;
	private float level11BestTimeReturn;
	private float level12BestTimeReturn;
	private float level13BestTimeReturn;
	private float level14BestTimeReturn;
	private float level15BestTimeReturn;
	private float level16BestTimeReturn;
	private float level17BestTimeReturn;
	private float level18BestTimeReturn;
	private float level19BestTimeReturn;
	private float level20BestTimeReturn;
	private float level21BestTimeReturn;

	void Awake(){
		// Takes the starting time before any Update can count it down. The check methods unlock
		// the next stage only when your time is below this value.
		tempTimeRemaining = timeRemaining;
	}

void OnLevelWasLoaded(int level){
	// The scene index comes from Application.loadedLevel, not from the level argument, and picks
	// the key to read. Only the field for the current scene is loaded.
	currentLevelLoaded = Application.loadedLevel;

	switch (currentLevelLoaded){
	case 0:
		//111 do nothing
		break;
	case 1:
		//111 do nothing
		break;
	case 2:
		// A stage never finished before reads as 0, which check2 treats as no best yet.
		level2BestTimeReturn = PlayerPrefs.GetFloat("level2BestTimeKey");
		break;
	case 3:
		level3BestTimeReturn = PlayerPrefs.GetFloat("level3BestTimeKey");
		break;
	case 4:
		level4BestTimeReturn = PlayerPrefs.GetFloat("level4BestTimeKey");
		break;
	case 5:
		level5BestTimeReturn = PlayerPrefs.GetFloat("level5BestTimeKey");
		break;
	case 6:
		level6BestTimeReturn = PlayerPrefs.GetFloat("level6BestTimeKey");
		break;
		
	case 7:
		level7BestTimeReturn = PlayerPrefs.GetFloat("level7BestTimeKey");
		break;
	
	case 8:
		level8BestTimeReturn = PlayerPrefs.GetFloat("level8BestTimeKey");
		break;
	
	case 9:
		level9BestTimeReturn = PlayerPrefs.GetFloat("level9BestTimeKey");
		break;
	
	case 10:
		level10BestTimeReturn = PlayerPrefs.GetFloat("level10BestTimeKey");
		break;
	
	case 11:
		level11BestTimeReturn = PlayerPrefs.GetFloat("level11BestTimeKey");
		break;
	
	case 12:
		level12BestTimeReturn = PlayerPrefs.GetFloat("level12BestTimeKey");
		break;

	case 13:
		level13BestTimeReturn = PlayerPrefs.GetFloat("level13BestTimeKey");
		break;
		
	case 14:
		level14BestTimeReturn = PlayerPrefs.GetFloat("level14BestTimeKey");
		break;
		
	case 15:
		level15BestTimeReturn = PlayerPrefs.GetFloat("level15BestTimeKey");
		break;
		
	case 16:
		level16BestTimeReturn = PlayerPrefs.GetFloat("level16BestTimeKey");
		break;
		
	case 17:
		level17BestTimeReturn = PlayerPrefs.GetFloat("level17BestTimeKey");
		break;
		
	case 18:
		level18BestTimeReturn = PlayerPrefs.GetFloat("level18BestTimeKey");
		break;
		
	case 19:
		level19BestTimeReturn = PlayerPrefs.GetFloat("level19BestTimeKey");
		break;
		
	case 20:
		level20BestTimeReturn = PlayerPrefs.GetFloat("level20BestTimeKey");
		break;

	case 21:
		level21BestTimeReturn = PlayerPrefs.GetFloat("level21BestTimeKey");
		break;
}
}
	

	// Use this for initialization
	void Start () {

		// Needs an active object with this exact name, holding a camera with a GrayscaleEffect, or
		// this throws. The effect stays off until time runs out.
		mainEffectCam = GameObject.Find ("Player_Truck_MainCamera").camera;
		myGrayscaleScript = mainEffectCam.GetComponent<GrayscaleEffect> ();
		myGrayscaleScript.enabled = false;
	//111 - to allow player to prove if they broke records
		endStageTime = timeRemaining;

	// A PersistentData object with a PersistentDataScript must be in the scene, because the check
	// methods write unlock flags to it.
	tempMyDataObject = GameObject.Find ("PersistentData");
	tempMyDataScript = tempMyDataObject.GetComponent<PersistentDataScript> ();
		}
	// Update is called once per frame
	void Update () {
		// clockRunning starts false, so the clock holds at its starting value until UnPause is
		// called.
		if(clockRunning == false) {
			
		
		
	}

		else if(clockRunning == true) {

		// Uses frame time, so the countdown follows Time.timeScale.
		timeRemaining -= Time.deltaTime;

			if (timeRemaining > 0) {
				
				// "#.00" drops a leading zero: 12.345 shows "12.35" and 0.5 shows ".50".
				timeString = timeRemaining.ToString("#.00");
				timerLabel.text = timeString;
		}

			else if (timeRemaining < 0 && !hasFinished){
			// With the clock stopped, Update does nothing, so the label keeps "Time Expired!".
			clockRunning = false;
				timerLabel.text = "Time Expired!";
				hasFinished = true;
				myGrayscaleScript.enabled = true;
	}	
		//111 - if time is already finished, all is good.
			else if (timeRemaining < 0 && hasFinished == true){
				//111 - do nothing
			}
		}
	}


	/// <summary>
	/// Starts or resumes the countdown from its current value and does not reset it.
	/// </summary>
	public void UnPause(){
		clockRunning = true;
	}

	/// <summary>
	/// Stops the clock and also ends the race. Each call fills the finish labels and runs the
	/// record and unlock checks, so a mid-race pause through this method would store a result.
	/// </summary>
	public void Pause(){
		clockRunning = false;

	//temporary time vars for your time, stage time, and remaining time
	endStageTimeEnd = timeRemaining; 
	// Example: a stage time of 60 with 15.25 left gives 44.75. After expiry the remaining time is
	// negative, so your time is more than the stage time.
	endYourTime = endStageTime - endStageTimeEnd;

	yourTimeString = endYourTime.ToString("#.00");
	finishYourTime.text = yourTimeString;

	// For scenes 2 to 20, the check method run below replaces this text with the stored best time.
	yourTimeRemainingString = timeRemaining.ToString ("#.00");
	finishRemaining.text = yourTimeRemainingString;

	yourStageTimeString = endStageTime.ToString ("#.00");
	finishStageTime.text = yourStageTimeString;

//111 - now let's check if you broke any records!
	checkRaceEnd();
}

	void checkRaceEnd(){

		// The scene index picks the check method. Scenes 0 and 1 keep no records, and any index
		// above 21 does nothing.
		switch (currentLevelLoaded){
		case 0:
			//111 do nothing
			break;
		case 1:
			//111 do nothing
			break;
		case 2:
			//111 check LEVEL 2!!
			check2();
			break;
		case 3:
			//111 check LEVEL 3!!
			check3();
			break;
		case 4:
			//111 check LEVEL 4!!
			check4();
			break;
		case 5:
			//111 check LEVEL 5!!
			check5();
			break;
		case 6:
			//111 check LEVEL 6!!
			check6();
			break;
			
		case 7:
			//111 check LEVEL 7!!
			check7();
			break;
		
		case 8:
			//111 check LEVEL 8!!
			check8();
			break;
		
		case 9:
			//111 check LEVEL 9!!
			check9();
			break;
		
		case 10:
			//111 check LEVEL 10!!
			check10();
			break;
		
		case 11:
			//111 check LEVEL 11!!
			check11();
			break;
		
		case 12:
			//111 check LEVEL 12!!
			check12();
			break;

		case 13:
			//111 check LEVEL 13!!
			check13();
			break;
			
		case 14:
			//111 check LEVEL 14!!
			check14();
			break;
			
		case 15:
			//111 check LEVEL 15!!
			check15();
			break;
			
		case 16:
			//111 check LEVEL 16!!
			check16();
			break;
			
		case 17:
			//111 check LEVEL 17!!
			check17();
			break;
			
		case 18:
			//111 check LEVEL 18!!
			check18();
			break;
			
		case 19:
			//111 check LEVEL 19!!
			check19();
			break;
			
		case 20:
			//111 check LEVEL 20!!
			check20();
			break;

		case 21:
			//111 check LEVEL 21 - final level!!
			check21();
			break;
		}
	}

	/// <summary>
	/// Scene 2 shows the stored best, saves a faster time, and unlocks stage 3 when you finished
	/// inside the starting time. check3 to check20 follow the same steps, each with its own key and
	/// the next stage.
	/// </summary>
	void check2(){
		//111 - if level2BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level2BestTimeReturn.ToString("#.00");

		//111 - if level 2 is 0, since this is the first stage, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level2BestTimeReturn == 0 || endYourTime < level2BestTimeReturn){
			// A stored best of 0 counts as no best, so the first finish is always saved, even one
			// over the stage time.
			level2BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level2BestTimeKey", level2BestTimeReturn);
			
			// Example: with a starting time of 60, a time of 44.75 unlocks stage 3, while 61.2
			// saves the best but unlocks nothing.
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level3UnlockedKey", tempUnlockFlag);
					// Also copies the flag to PersistentDataScript; the slower-run branch below
					// writes only the saved key.
					tempMyDataScript.level3Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level2BestTimeReturn){
			
			// Slower than the best: nothing is saved, but finishing inside the starting time still
			// writes the unlock key. A time equal to the best matches no branch, so nothing is
			// written.
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level3UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level2BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 3, using level3BestTimeKey and unlocking stage 4.
	/// </summary>
	void check3(){
		//111 - if level3BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level3BestTimeReturn.ToString("#.00");

		//111 - if level 3 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level3BestTimeReturn == 0 || endYourTime < level3BestTimeReturn){
			level3BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level3BestTimeKey", level3BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level4UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level4Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level3BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level4UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level3BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 4, using level4BestTimeKey and unlocking stage 5.
	/// </summary>
	void check4(){
		//111 - if level4BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level4BestTimeReturn.ToString("#.00");

		//111 - if level 4 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level4BestTimeReturn == 0 || endYourTime < level4BestTimeReturn){
			level4BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level4BestTimeKey", level4BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level5UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level5Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level4BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level5UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level4BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 5, using level5BestTimeKey and unlocking stage 6.
	/// </summary>
	void check5(){
		//111 - if level5BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level5BestTimeReturn.ToString("#.00");

		//111 - if level 5 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level5BestTimeReturn == 0 || endYourTime < level5BestTimeReturn){
			level5BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level5BestTimeKey", level5BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level6UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level6Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level5BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level6UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level5BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 6, using level6BestTimeKey and unlocking stage 7.
	/// </summary>
	void check6(){
		//111 - if level6BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level6BestTimeReturn.ToString("#.00");

		//111 - if level 6 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level6BestTimeReturn == 0 || endYourTime < level6BestTimeReturn){
			level6BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level6BestTimeKey", level6BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level7UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level7Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level6BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level7UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level6BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 7, using level7BestTimeKey and unlocking stage 8.
	/// </summary>
	void check7(){
		//111 - if level7BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level7BestTimeReturn.ToString("#.00");

		//111 - if level 7 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level7BestTimeReturn == 0 || endYourTime < level7BestTimeReturn){
			level7BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level7BestTimeKey", level7BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level8UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level8Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level7BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level8UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level7BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 8, using level8BestTimeKey and unlocking stage 9.
	/// </summary>
	void check8(){
		//111 - if level8BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level8BestTimeReturn.ToString("#.00");
		
		//111 - if level 8 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level8BestTimeReturn == 0 || endYourTime < level8BestTimeReturn){
			level8BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level8BestTimeKey", level8BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level9UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level9Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level8BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level9UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level8BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 9, using level9BestTimeKey and unlocking stage 10.
	/// </summary>
	void check9(){
		//111 - if level9BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level9BestTimeReturn.ToString("#.00");
		
		//111 - if level 9 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level9BestTimeReturn == 0 || endYourTime < level9BestTimeReturn){
			level9BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level9BestTimeKey", level9BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level10UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level10Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level9BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level10UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level9BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 10, using level10BestTimeKey and unlocking stage 11.
	/// </summary>
	void check10(){
		//111 - if level10BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level10BestTimeReturn.ToString("#.00");
		
		//111 - if level 10 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level10BestTimeReturn == 0 || endYourTime < level10BestTimeReturn){
			level10BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level10BestTimeKey", level10BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level11UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level11Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level10BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level11UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level10BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 11, using level11BestTimeKey and unlocking stage 12.
	/// </summary>
	void check11(){
		//111 - if level11BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level11BestTimeReturn.ToString("#.00");
		
		//111 - if level 11 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level11BestTimeReturn == 0 || endYourTime < level11BestTimeReturn){
			level11BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level11BestTimeKey", level11BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level12UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level12Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level11BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level12UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level11BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 12, using level12BestTimeKey and unlocking stage 13.
	/// </summary>
	void check12(){
		//111 - if level12BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level12BestTimeReturn.ToString("#.00");
		
		//111 - if level 12 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level12BestTimeReturn == 0 || endYourTime < level12BestTimeReturn){
			level12BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level12BestTimeKey", level12BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level13UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level13Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level12BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level13UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level12BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 13, using level13BestTimeKey and unlocking stage 14.
	/// </summary>
	void check13(){
		//111 - if level13BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level13BestTimeReturn.ToString("#.00");
		
		//111 - if level 13 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level13BestTimeReturn == 0 || endYourTime < level13BestTimeReturn){
			level13BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level13BestTimeKey", level13BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level14UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level14Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level13BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level14UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level13BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 14, using level14BestTimeKey and unlocking stage 15.
	/// </summary>
	void check14(){
		//111 - if level14BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level14BestTimeReturn.ToString("#.00");
		
		//111 - if level 14 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level14BestTimeReturn == 0 || endYourTime < level14BestTimeReturn){
			level14BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level14BestTimeKey", level14BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level15UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level15Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level14BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level15UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level14BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 15, using level15BestTimeKey and unlocking stage 16.
	/// </summary>
	void check15(){
		//111 - if level15BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level15BestTimeReturn.ToString("#.00");
		
		//111 - if level 15 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level15BestTimeReturn == 0 || endYourTime < level15BestTimeReturn){
			level15BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level15BestTimeKey", level15BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level16UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level16Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level15BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level16UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level15BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 16, using level16BestTimeKey and unlocking stage 17.
	/// </summary>
	void check16(){
		//111 - if level16BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level16BestTimeReturn.ToString("#.00");
		
		//111 - if level 16 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level16BestTimeReturn == 0 || endYourTime < level16BestTimeReturn){
			level16BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level16BestTimeKey", level16BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level17UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level17Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level16BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level17UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level16BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 17, using level17BestTimeKey and unlocking stage 18.
	/// </summary>
	void check17(){
		//111 - if level17BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level17BestTimeReturn.ToString("#.00");
		
		//111 - if level 17 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level17BestTimeReturn == 0 || endYourTime < level17BestTimeReturn){
			level17BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level17BestTimeKey", level17BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level18UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level18Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level17BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level18UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level17BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 18, using level18BestTimeKey and unlocking stage 19.
	/// </summary>
	void check18(){
		//111 - if level18BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level18BestTimeReturn.ToString("#.00");
		
		//111 - if level 18 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level18BestTimeReturn == 0 || endYourTime < level18BestTimeReturn){
			level18BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level18BestTimeKey", level18BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level19UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level19Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level18BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level19UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level18BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 19, using level19BestTimeKey and unlocking stage 20.
	/// </summary>
	void check19(){
		//111 - if level19BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level19BestTimeReturn.ToString("#.00");
		
		//111 - if level 19 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level19BestTimeReturn == 0 || endYourTime < level19BestTimeReturn){
			level19BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level19BestTimeKey", level19BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level20UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level20Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level19BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level20UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level19BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Same steps as check2 for scene 20, using level20BestTimeKey and unlocking stage 21.
	/// </summary>
	void check20(){
		//111 - if level20BestTimeReturn is not 0, lets show that on the timer screen up
		finishRemaining.text = level20BestTimeReturn.ToString("#.00");
		
		//111 - if level 20 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button
		if(level20BestTimeReturn == 0 || endYourTime < level20BestTimeReturn){
			level20BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level20BestTimeKey", level20BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level21UnlockedKey", tempUnlockFlag);
				tempMyDataScript.level21Unlocked = tempUnlockFlag;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level20BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
				PlayerPrefs.SetInt ("level21UnlockedKey", tempUnlockFlag);
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level20BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	/// <summary>
	/// Scene 21 keeps its best time by the same rules but writes no unlock key. It also leaves
	/// finishRemaining showing the remaining time rather than the best.
	/// </summary>
	void check21(){
		//111 - if level 21 is 0, since this is  a new level, lets add it as a new best
		//111 - then let's also check to see if you need to unlock the nextLevel button - this is the finals, so
		//there will not be a next level, but lets do this anyway
		if(level21BestTimeReturn == 0 || endYourTime < level21BestTimeReturn){
			level21BestTimeReturn = endYourTime;
			PlayerPrefs.SetFloat("level21BestTimeKey", level21BestTimeReturn);
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
			}
		}
		//111 - if this is not a new high score, see if you need to unlock the next level
		else if(endYourTime > level21BestTimeReturn){
			
			if(endYourTime < tempTimeRemaining){
				tempUnlockFlag = 1;
			}
		}
		//111 - if you didn't beat the high score and you didn't finish on time, don't unlock
		else if(endYourTime > level21BestTimeReturn && endYourTime > tempTimeRemaining){
			tempUnlockFlag = 0;
		}
	}

	void check31(){
	}


}
