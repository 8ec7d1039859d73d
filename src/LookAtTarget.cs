using UnityEngine;

/// <summary>
/// This script will make the specified object smoothly face another.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
	public int level = 0;
	public Transform target;
	Transform mTrans;
	public float speed = 8f;
	
	void Start ()
	{
		mTrans = transform;
	}

	void LateUpdate ()
	{
		if (target != null)
		{
			// Figure out the vector pointing at the target
			Vector3 forward = target.position - mTrans.position;
			float mag = forward.magnitude;

			// Figure out the rotation
			if (mag > 0.001f)
			{
				// LookRotation needs a non-zero direction, hence the distance check just above.
				Quaternion rot = Quaternion.LookRotation(forward);
				// Clamp01 caps the blend at 1, so a long frame snaps to the target rotation
				// instead of overshooting.
				mTrans.rotation = Quaternion.Slerp(mTrans.rotation, rot, Mathf.Clamp01(speed * Time.deltaTime));
			}
		}
	}
}
