// Small working replacement for the parts of Unity's Standard Assets image effects that the game
// calls. Nothing is drawn: each effect puts its values on its material and blits through it.
using UnityEngine;

/// <summary>Base of the image effects: its material is made from its shader on first use.</summary>
public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material m_Material;

	protected Material material {
		get {
			if (m_Material == null)
				m_Material = new Material (shader);
			return m_Material;
		}
	}
}

public static class ImageEffects
{
	/// <summary>Puts the twist's angle, centre and radius on the material and draws through it.</summary>
	public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat ("_Angle", angle);
		material.SetVector ("_Center", center);
		material.SetVector ("_Radius", radius);
		Graphics.Blit (source, destination, material);
	}
}

/// <summary>Draws the view through its grey material while enabled.</summary>
public class GrayscaleEffect : ImageEffectBase
{
	void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		Graphics.Blit (source, destination, material);
	}
}
