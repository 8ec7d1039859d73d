/*
 * Pins a 130-pixel GUI texture square near the right edge of the screen at startup.
 */
using UnityEngine;

public class HbrakePos : MonoBehaviour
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

		// The height terms cancel, so y is always 190. A screen 800 wide gives x = 660, which ends
		// the box 10 pixels from the right edge.
		guiTexture.pixelInset = new Rect (currentScreenWidth - 140.0F, currentScreenHeight - (currentScreenHeight) + 190.0f, 130.0F, 130.0F);


	}
}
