/*
 * Places the GUI texture as a 130-pixel square whose left edge sits 320 pixels from the screen's
 * right, 10 pixels up.
 */
using UnityEngine;

public class BrakePos : MonoBehaviour
{
	float currentScreenWidth;
	float currentScreenHeight;
	
	void Start ()
	{
		currentScreenWidth = Screen.width;
		currentScreenHeight = Screen.height;
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		
		guiTexture.pixelInset = new Rect(currentScreenWidth-320, currentScreenHeight-currentScreenHeight+10,130,130);
		
		
	}
	
	}
