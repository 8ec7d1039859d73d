/*
 * Keeps sound settings and per-level progress on an object that survives scene loads. Awake marks
 * it persistent. Start either reads every value from PlayerPrefs or, on the first run, writes the
 * defaults there. Both branches then load scene index 1. The start-camera scripts find this object
 * with GameObject.Find("PersistentData") and read carVol from it.
 */
using UnityEngine;

public class PersistentDataScript : MonoBehaviour
{
	public bool levelHasRun;
	/// <summary>
	/// Refreshed by OnLevelWasLoaded to the build index of each scene loaded after this one.
	/// </summary>
	public int thisLevelNow;
	/// <summary>
	/// Read from and written to "completedGameKey"; it is 0 unless something else sets it.
	/// </summary>
	public int completedGame;
	/// <summary>
	/// Set to 5 in Awake and written under "firstbornKey" on the first run. Later runs only test
	/// whether that key exists and never read its value.
	/// </summary>
	private int firstBorn;
	
	/// <summary>
	/// Each unlock flag is an int kept under "levelNUnlockedKey". A fresh install sets only level 2
	/// to 1, so all the others start at 0.
	/// </summary>
	public int level2Unlocked;
	public int level3Unlocked;
	public int level4Unlocked;
	public int level5Unlocked;
	public int level6Unlocked;
	public int level7Unlocked;
	public int level8Unlocked;
	public int level9Unlocked;
	public int level10Unlocked;
	public int level11Unlocked;
	public int level12Unlocked;
	public int level13Unlocked;
	public int level14Unlocked;
	public int level15Unlocked;
	public int level16Unlocked;
	public int level17Unlocked;
	public int level18Unlocked;
	public int level19Unlocked;
	public int level20Unlocked;
	public int level21Unlocked;
	
	/// <summary>
	/// Both volumes are restored from PlayerPrefs in Start. The start cameras copy carVol into
	/// their beep AudioSources.
	/// </summary>
	public float musVol = 1.0f;
	public float carVol = 1.0f;
	
	/// <summary>
	/// Every best time defaults to 99.99 and is saved under "levelNBestTimeKey". Only level 2's is
	/// public; the rest can be reached only inside this class.
	/// </summary>
	public float level2BestTime = 99.99f;
	private float level3BestTime = 99.99f;
	private float level4BestTime = 99.99f;
	private float level5BestTime = 99.99f;
	private float level6BestTime = 99.99f;
	private float level7BestTime = 99.99f;
	private float level8BestTime = 99.99f;
	private float level9BestTime = 99.99f;
	private float level10BestTime = 99.99f;
	private float level11BestTime = 99.99f;
	private float level12BestTime = 99.99f;
	private float level13BestTime = 99.99f;
	private float level14BestTime = 99.99f;
	private float level15BestTime = 99.99f;
	private float level16BestTime = 99.99f;
	private float level17BestTime = 99.99f;
	private float level18BestTime = 99.99f;
	private float level19BestTime = 99.99f;
	private float level20BestTime = 99.99f;
	private float level21BestTime = 99.99f;
	
	/// <summary>
	/// Awake runs before Start, so firstBorn already holds 5 when Start stores it.
	/// </summary>
	void Awake ()
	{
		// Without this, the LoadLevel(1) at the end of Start would destroy the object and every
		// value loaded here.
		DontDestroyOnLoad (transform.gameObject);
		firstBorn = 5;
		Screen.sleepTimeout = 0;
	}
	
	/// <summary>
	/// Writes both volumes without calling PlayerPrefs.Save, so they reach disk only when Unity
	/// next flushes PlayerPrefs, such as on a normal quit.
	/// </summary>
	public void saveVol ()
	{
		PlayerPrefs.SetFloat ("musVolKey", musVol);
		PlayerPrefs.SetFloat ("carVolKey", carVol);
	}
	
	/// <summary>
	/// Because the object persists, this fires on each load after the first scene.
	/// Application.loadedLevel then matches the level argument.
	/// </summary>
	private void OnLevelWasLoaded (int level)
	{
		thisLevelNow = Application.loadedLevel;
	}
	
	/// <summary>
	/// Runs once for the object's lifetime, since it is never destroyed. The branch it takes
	/// decides between loading saved data and seeding defaults.
	/// </summary>
	void Start ()
	{
		
		// The mere presence of this key marks a device that has run the game before. Any other key
		// missing at that point reads back as 0 from GetInt or GetFloat.
		if (PlayerPrefs.HasKey ("firstbornKey")) {
			
			musVol = PlayerPrefs.GetFloat ("musVolKey");
			carVol = PlayerPrefs.GetFloat ("carVolKey");
			
			completedGame = PlayerPrefs.GetInt ("completedGameKey");
			
			level2BestTime = PlayerPrefs.GetFloat ("level2BestTimeKey");
			level2Unlocked = PlayerPrefs.GetInt ("level2UnlockedKey");
			
			level3BestTime = PlayerPrefs.GetFloat ("level3BestTimeKey");
			level3Unlocked = PlayerPrefs.GetInt ("level3UnlockedKey");
			
			level4BestTime = PlayerPrefs.GetFloat ("level4BestTimeKey");
			level4Unlocked = PlayerPrefs.GetInt ("level4UnlockedKey");
			
			level5BestTime = PlayerPrefs.GetFloat ("level5BestTimeKey");
			level5Unlocked = PlayerPrefs.GetInt ("level5UnlockedKey");
			
			level6BestTime = PlayerPrefs.GetFloat ("level6BestTimeKey");
			level6Unlocked = PlayerPrefs.GetInt ("level6UnlockedKey");
			
			level7BestTime = PlayerPrefs.GetFloat ("level7BestTimeKey");
			level7Unlocked = PlayerPrefs.GetInt ("level7UnlockedKey");
			
			level8BestTime = PlayerPrefs.GetFloat ("level8BestTimeKey");
			level8Unlocked = PlayerPrefs.GetInt ("level8UnlockedKey");
			
			level9BestTime = PlayerPrefs.GetFloat ("level9BestTimeKey");
			level9Unlocked = PlayerPrefs.GetInt ("level9UnlockedKey");
			
			level10BestTime = PlayerPrefs.GetFloat ("level10BestTimeKey");
			level10Unlocked = PlayerPrefs.GetInt ("level10UnlockedKey");
			
			level11BestTime = PlayerPrefs.GetFloat ("level11BestTimeKey");
			level11Unlocked = PlayerPrefs.GetInt ("level11UnlockedKey");
			
			level12BestTime = PlayerPrefs.GetFloat ("level12BestTimeKey");
			level12Unlocked = PlayerPrefs.GetInt ("level12UnlockedKey");
			
			level13BestTime = PlayerPrefs.GetFloat ("level13BestTimeKey");
			level13Unlocked = PlayerPrefs.GetInt ("level13UnlockedKey");
			
			level14BestTime = PlayerPrefs.GetFloat ("level14BestTimeKey");
			level14Unlocked = PlayerPrefs.GetInt ("level14UnlockedKey");
			
			level15BestTime = PlayerPrefs.GetFloat ("level15BestTimeKey");
			level15Unlocked = PlayerPrefs.GetInt ("level15UnlockedKey");
			
			level16BestTime = PlayerPrefs.GetFloat ("level16BestTimeKey");
			level16Unlocked = PlayerPrefs.GetInt ("level16UnlockedKey");
			
			level17BestTime = PlayerPrefs.GetFloat ("level17BestTimeKey");
			level17Unlocked = PlayerPrefs.GetInt ("level17UnlockedKey");
			
			level18BestTime = PlayerPrefs.GetFloat ("level18BestTimeKey");
			level18Unlocked = PlayerPrefs.GetInt ("level18UnlockedKey");
			
			level19BestTime = PlayerPrefs.GetFloat ("level19BestTimeKey");
			level19Unlocked = PlayerPrefs.GetInt ("level19UnlockedKey");
			
			level20BestTime = PlayerPrefs.GetFloat ("level20BestTimeKey");
			level20Unlocked = PlayerPrefs.GetInt ("level20UnlockedKey");
			
			level21BestTime = PlayerPrefs.GetFloat ("level21BestTimeKey");
			level21Unlocked = PlayerPrefs.GetInt ("level21UnlockedKey");
			
			// The scene holding this object acts as a boot step. Once data is loaded, control
			// moves to scene index 1.
			Application.LoadLevel (1);

		} else {
			// First run: the marker key is written first, then every setting and level value with
			// its current default.
			PlayerPrefs.SetInt ("firstbornKey", firstBorn);
			
			PlayerPrefs.SetFloat ("musVolKey", musVol);
			PlayerPrefs.SetFloat ("carVolKey", carVol);
			
			PlayerPrefs.SetInt ("completedGameKey", completedGame);
			
			PlayerPrefs.SetFloat ("level2BestTimeKey", level2BestTime);
			// Only level 2 is forced open on a fresh install. The other unlock flags are saved
			// with their default of 0.
			level2Unlocked = 1;
			PlayerPrefs.SetInt ("level2UnlockedKey", level2Unlocked);
			
			PlayerPrefs.SetFloat ("level3BestTimeKey", level3BestTime);
			PlayerPrefs.SetInt ("level3UnlockedKey", level3Unlocked);
			
			PlayerPrefs.SetFloat ("level4BestTimeKey", level4BestTime);
			PlayerPrefs.SetInt ("level4UnlockedKey", level4Unlocked);
			
			PlayerPrefs.SetFloat ("level5BestTimeKey", level5BestTime);
			PlayerPrefs.SetInt ("level5UnlockedKey", level5Unlocked);
			
			PlayerPrefs.SetFloat ("level6BestTimeKey", level6BestTime);
			PlayerPrefs.SetInt ("level6UnlockedKey", level6Unlocked);
			
			PlayerPrefs.SetFloat ("level7BestTimeKey", level7BestTime);
			PlayerPrefs.SetInt ("level7UnlockedKey", level7Unlocked);
			
			PlayerPrefs.SetFloat ("level8BestTimeKey", level8BestTime);
			PlayerPrefs.SetInt ("level8UnlockedKey", level8Unlocked);
			
			PlayerPrefs.SetFloat ("level9BestTimeKey", level9BestTime);
			PlayerPrefs.SetInt ("level9UnlockedKey", level9Unlocked);
			
			PlayerPrefs.SetFloat ("level10BestTimeKey", level10BestTime);
			PlayerPrefs.SetInt ("level10UnlockedKey", level10Unlocked);
			
			PlayerPrefs.SetFloat ("level11BestTimeKey", level11BestTime);
			PlayerPrefs.SetInt ("level11UnlockedKey", level11Unlocked);
			
			PlayerPrefs.SetFloat ("level12BestTimeKey", level12BestTime);
			PlayerPrefs.SetInt ("level12UnlockedKey", level12Unlocked);
			
			PlayerPrefs.SetFloat ("level13BestTimeKey", level13BestTime);
			PlayerPrefs.SetInt ("level13UnlockedKey", level13Unlocked);
			
			PlayerPrefs.SetFloat ("level14BestTimeKey", level14BestTime);
			PlayerPrefs.SetInt ("level14UnlockedKey", level14Unlocked);
			
			PlayerPrefs.SetFloat ("level15BestTimeKey", level15BestTime);
			PlayerPrefs.SetInt ("level15UnlockedKey", level15Unlocked);
			
			PlayerPrefs.SetFloat ("level16BestTimeKey", level16BestTime);
			PlayerPrefs.SetInt ("level16UnlockedKey", level16Unlocked);
			
			PlayerPrefs.SetFloat ("level17BestTimeKey", level17BestTime);
			PlayerPrefs.SetInt ("level17UnlockedKey", level17Unlocked);
			
			PlayerPrefs.SetFloat ("level18BestTimeKey", level18BestTime);
			PlayerPrefs.SetInt ("level18UnlockedKey", level18Unlocked);
			
			PlayerPrefs.SetFloat ("level19BestTimeKey", level19BestTime);
			PlayerPrefs.SetInt ("level19UnlockedKey", level19Unlocked);
			
			PlayerPrefs.SetFloat ("level20BestTimeKey", level20BestTime);
			PlayerPrefs.SetInt ("level20UnlockedKey", level20Unlocked);
			
			PlayerPrefs.SetFloat ("level21BestTimeKey", level21BestTime);
			PlayerPrefs.SetInt ("level21UnlockedKey", level21Unlocked);
			
			// Forces the seeded values to disk now, so the marker and defaults exist even if the
			// game does not quit normally.
			PlayerPrefs.Save ();
			Application.LoadLevel (1);
		}
	}
}
