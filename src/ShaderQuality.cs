using UnityEngine;

/// <summary>
/// Example script showing how you can easily change shader properties on the fly.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Examples/Shader Quality")]
public class ShaderQuality : MonoBehaviour
{
	int mCurrent = 600;

	void Update()
	{
		// Quality level 0 maps to LOD 100 and level 5 to 600.
		int q = (QualitySettings.GetQualityLevel() + 1) * 100;

		// Only assigns when the level changes.
		if (mCurrent != q)
		{
			mCurrent = q;
			Shader.globalMaximumLOD = mCurrent;
		}
	}
}
