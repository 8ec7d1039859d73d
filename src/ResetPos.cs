/*
 * Pins a 100-pixel GUI texture square to the top-right corner at startup.
 */
using UnityEngine;

public class ResetPos : MonoBehaviour
{
	
	private float currentScreenWidth;
	private float currentScreenHeight;
	// Use this for initialization
	void Start ()
	{
		currentScreenWidth = Screen.width;
		currentScreenHeight = Screen.height;
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;

		// A screen 600 high gives y = 490, which puts the top of the box 10 pixels below the edge.
		guiTexture.pixelInset = new Rect (currentScreenWidth - 110.0F, currentScreenHeight - 110.0f, 100.0F, 100.0F);	
	}
	
}
