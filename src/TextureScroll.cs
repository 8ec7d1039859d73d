/*
 * Scrolls a texture on one of the renderer's materials by adding uvAnimationRate times the frame
 * time to a running offset.
 */
using UnityEngine;

public class TextureScroll : MonoBehaviour {
	
	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	
	void LateUpdate()
	{
		uvOffset += (uvAnimationRate * Time.deltaTime);
		// The offset keeps growing while the renderer is disabled, so the texture jumps ahead when
		// it is enabled again.
		if(renderer.enabled)
		{
			renderer.materials[materialIndex].SetTextureOffset( textureName, uvOffset);
		}
	}
}
