/*
 * Pins a 100-pixel GUI texture square near the top-right corner at startup.
 */
using UnityEngine;

public class MMPos : MonoBehaviour
{
	private float currentScreenWidth;
	private float currentScreenHeight;
	
	void Start ()
	{	
		currentScreenWidth = Screen.width;
		currentScreenHeight = Screen.height;
		// With position and scale zeroed, the pixel inset alone sets the rectangle on screen.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		
		guiTexture.pixelInset = new Rect (currentScreenWidth - 220.0F, currentScreenHeight - 110.0f, 100.0F, 100.0F); 
	}
}
