/*
 * Pins a 150-pixel GUI texture square to the bottom-left corner at startup.
 */
using UnityEngine;

public class LeftPos : MonoBehaviour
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

		// The width and height terms both cancel, so the box sits at (10, 10) on any screen size.
		guiTexture.pixelInset = new Rect (currentScreenWidth - currentScreenWidth + 10.0F, currentScreenHeight - (currentScreenHeight) + 10.0f, 150.0F, 150.0F);
		
	}
}
