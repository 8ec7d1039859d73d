/*
 * Second countdown stage. It waits until StartCam1Script sets cam2Running, counts down
 * startcam2Time, then swaps to the third start camera, starts StartCam3Script and beeps.
 */
using UnityEngine;

public class StartCam2Script : MonoBehaviour
{
	public Camera startCam2;
	public Camera startCam3;
	public bool cam2Running = false;
	public StartCam3Script startcam3script;
	public AudioSource lowBeep;
	PersistentDataScript cam2datScript;
	public float startcam2Time = 1.0f;
	GameObject cam2scriptObject;
	
	// Use this for initialization
	void Start ()
	{
		cam2scriptObject = GameObject.Find ("PersistentData");
		cam2datScript = cam2scriptObject.GetComponent<PersistentDataScript> ();
		lowBeep.volume = cam2datScript.carVol;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (cam2Running == true) {
			startcam2Time -= Time.deltaTime;
			if (startcam2Time < 0) {
				
				// Clearing the flag stops further countdown, so the third stage is started only
				// once.
				cam2Running = false;
				startCam2.enabled = false;
				startCam3.enabled = true;
				startcam3script.cam3Running = true;
				lowBeep.Play ();
			}
			
		}
	}
}
