using UnityEngine;

/// <summary>
/// Sits on the car. resetTheCar, sent by UPSideDownCheck, sets the car upright where it stands with
/// its heading kept, at rest. Start and Update are empty.
/// </summary>
public class ResetCarScript : MonoBehaviour
{
		
		// Use this for initialization
		void Start ()
		{
				
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void resetTheCar ()
		{
				Vector3 heading = transform.forward;
				heading.y = 0;
				transform.rotation = Quaternion.LookRotation (heading);
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
		}
}
