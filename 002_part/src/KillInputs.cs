using UnityEngine;

/// <summary>
/// Exposes a public stoptheCar for other components to call; Start and Update are empty.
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

	public void stoptheCar ()
		{
		
		}
}
