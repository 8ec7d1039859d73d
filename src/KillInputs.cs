using UnityEngine;

/// <summary>
/// Sits on the car. stopTheCar, sent by CheckpointManagerPlayer at the finish, brings the car to
/// rest and keeps it there; Start and Update are empty.
/// </summary>
public class KillInputs : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
		{
		
		}
	
	// Update is called once per frame
	void Update ()
		{
		
		}

	public void stopTheCar ()
		{
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.isKinematic = true;
		}
}
