using UnityEngine;

/// <summary>
/// Blits the whole frame through the inherited material, passing no parameters.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Sepia Tone")]
public class SepiaToneEffect : ImageEffectBase {
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {

		Graphics.Blit (source, destination, material);
	}
}
