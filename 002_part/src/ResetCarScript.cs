using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component does nothing each frame.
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
}
