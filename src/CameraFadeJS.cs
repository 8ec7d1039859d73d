using UnityEngine;

/// <summary>
/// Sits on a camera. fadeOut fades that camera's view to black over fadeTime seconds; alpha is how
/// far the black covers the view, from 0 (clear) to 1 (black).
/// </summary>
public class CameraFadeJS : MonoBehaviour
{
	public float fadeTime = 2.0f;
	public Color fadeColor = Color.black;
	public float alpha;
	private bool fading;

	public void fadeOut ()
	{
		fading = true;
	}

	void Update ()
	{
		if (fading) {
			alpha = Mathf.Clamp01 (alpha + Time.deltaTime / fadeTime);
			fading = alpha < 1;
		}
	}
}
