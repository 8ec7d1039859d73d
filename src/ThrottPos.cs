/*
 * Pins a 170-pixel GUI texture square to the bottom-right corner at startup.
 */
using UnityEngine;

public class ThrottPos : MonoBehaviour
{
	private float currentScreenWidth;
	private float currentScreenHeight;
	
	void Start ()
	{	
		currentScreenWidth = Screen.width;
		currentScreenHeight = Screen.height;
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		
		// The height terms cancel, so y is 10, and x leaves a 10-pixel right margin.
		guiTexture.pixelInset = new Rect (currentScreenWidth - 180.0F, currentScreenHeight - (currentScreenHeight) + 10.0f, 170.0F, 170.0F);	
	}
}
