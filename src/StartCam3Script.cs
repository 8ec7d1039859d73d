/*
 * Final countdown stage. Once StartCam2Script sets cam3Running, it waits startcam3Time, then
 * starts the main camera's music and switches to the main camera. It also turns OrbitCam off,
 * re-enables the controls and panel that StartCam1Script hid, and plays the high beep.
 */
using UnityEngine;

public class StartCam3Script : MonoBehaviour
{
	public Camera startCam3;
	public bool cam3Running = false;
	public Camera maincam;
	public Camera OrbitCam;
	public GameObject gasPedal;
	public GameObject brakePedal;
	public GameObject hbrakePedal;
	public GameObject leftPedal;
	public GameObject rightPedal;
	public GameObject re;
	public GameObject mm;
	public AudioSource highBeep;
	public GameObject DatPan;
	PersistentDataScript cam3datScript;
	AudioSource MainCamMusic;
	GameObject MainPlayerCam;
	public float startcam3Time = 1.0f;
	GameObject cam3scriptObject;
	
	// Use this for initialization
	void Start ()
	{
		// The music comes from the AudioSource on the object named "Player_Truck_MainCamera"; Find
		// returns null if that name is absent.
		MainPlayerCam = GameObject.Find ("Player_Truck_MainCamera");
		MainCamMusic = MainPlayerCam.GetComponent<AudioSource> ();
		cam3scriptObject = GameObject.Find ("PersistentData");
		cam3datScript = cam3scriptObject.GetComponent<PersistentDataScript> ();
		highBeep.volume = cam3datScript.carVol;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (cam3Running == true) {
			startcam3Time -= Time.deltaTime;
			// With all three timers at 1.0 s, the controls come back about 3 s after the first
			// stage starts running.
			if (startcam3Time < 0) {
				
				MainCamMusic.Play ();
				cam3Running = false;
				startCam3.enabled = false;
				maincam.enabled = true;
				gasPedal.SetActive (true);
				brakePedal.SetActive (true);
				hbrakePedal.SetActive (true);
				leftPedal.SetActive (true);
				rightPedal.SetActive (true);
				re.SetActive (true);
				mm.SetActive (true);
				OrbitCam.enabled = false;
				DatPan.SetActive (true);
				highBeep.Play ();
			}	
		}
	}
}
