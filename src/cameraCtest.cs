/*
 * Holds only an empty Start, so the component does nothing at runtime.
 */
using UnityEngine;

public class cameraCtest : MonoBehaviour 
{
	
	
	
	void Start () 
	{
		
	}
}
