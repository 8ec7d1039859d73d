/*
 * First stage of a three-camera start countdown. Start hides the driving controls and plays the
 * low beep at the stored car volume. Once cam1Running is true, Update counts startcam1Time down,
 * then switches to the second camera and starts StartCam2Script.
 */
using UnityEngine;

public class StartCam1Script : MonoBehaviour
{
		public Camera startCam2;
		public Camera startCam1;
		public Camera maincarCam;
		public bool cam1Running = false;
		public StartCam2Script startcam2script;
		public GameObject gasPedal;
		public GameObject brakePedal;
		public GameObject hbrakePedal;
		public GameObject leftPedal;
		public GameObject rightPedal;
		public GameObject resetLevel;
		public GameObject returntoMM;
		public AudioSource lowBeep;
		PersistentDataScript cam1datScript;
		public float startcam1Time = 1.0f;
		GameObject cam1scriptObject;

		// Use this for initialization
		void Start ()
		{
				// Needs the persistent object from the boot scene; without it Find returns null
				// and the next line throws.
				cam1scriptObject = GameObject.Find ("PersistentData");
				cam1datScript = cam1scriptObject.GetComponent<PersistentDataScript> ();
				lowBeep.volume = cam1datScript.carVol;
				lowBeep.Play ();
				gasPedal.SetActive (false);
				brakePedal.SetActive (false);
				hbrakePedal.SetActive (false);
				leftPedal.SetActive (false);
				rightPedal.SetActive (false);
				resetLevel.SetActive (false);
				returntoMM.SetActive (false);
		}
	
		// Update is called once per frame
		void Update ()
		{	
				if (cam1Running == true) {
						startcam1Time -= Time.deltaTime;
						// With 1.0 s at 60 fps (about 0.0167 s per frame), this fires on roughly
						// the 61st running frame. Clearing the flag makes the handoff happen once.
						if (startcam1Time < 0) {

								cam1Running = false;
								startCam1.enabled = false;
								startCam2.enabled = true;
								startcam2script.cam2Running = true;
								lowBeep.Play ();
						}
			
				}
		}
}
