/*
 * Counts down three seconds while any trigger contact lasts, then sends resetTheCar to
 * myResetCarObject. Leaving the trigger stops the countdown without restoring resetClock, so the
 * remaining time carries over.
 */
using UnityEngine;

public class UPSideDownCheck : MonoBehaviour
{
		private bool resetRunning = false;
		public GameObject myResetCarObject;
		private float resetClock = 3.0f;
		
		private void OnTriggerEnter (Collider other)
		{
				resetRunning = true;
		}
		
		private void OnTriggerStay (Collider other)
		{
				resetRunning = true;
		}
	
		private void OnTriggerExit (Collider other)
		{
				resetRunning = false;
		}

		// Update is called once per frame
		private void Update ()
		{
				if (resetRunning == true) {
						resetClock -= Time.deltaTime;
						// After firing, the clock restarts at 3. If contact continues,
						// OnTriggerStay re-arms the flag and another reset follows about 3 s
						// later.
						if (resetClock < 0) {
								myResetCarObject.SendMessage ("resetTheCar");
								resetRunning = false;
								resetClock = 3.0f;
						}
				}
		}
}
