/*
 * Camera image effect that twirls the rendered frame. It passes angle, center and radius, together
 * with the base class's material, to ImageEffects.RenderDistortion.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Twirl")]
[ExecuteInEditMode]
public class TwirlEffect : ImageEffectBase {
	public Vector2 radius = new Vector2(0.3f, 0.3f);
	public float angle = 50;
	public Vector2 center = new Vector2(0.5f, 0.5f);
	
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
