/*
 * Places this object's GUI texture as a fixed 150-by-150-pixel square once, at startup.
 */
using UnityEngine;

public class RightPos : MonoBehaviour { 

	private float currentScreenWidth;
	private float currentScreenHeight; 
	
	void Start() {
		currentScreenWidth = Screen.width;
		currentScreenHeight = Screen.height; 
		// Zeroing position and scale makes pixelInset the only thing that sets the texture's
		// screen rectangle.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		// The screen size cancels out, so the inset is x=170, y=10 at any resolution.
		guiTexture.pixelInset = new Rect(currentScreenWidth - currentScreenWidth + 170,currentScreenHeight - currentScreenHeight + 10,150,150);
	}
}
