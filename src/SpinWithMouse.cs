using UnityEngine;

/// <summary>
/// Simple script that spins the target (or this object) around the vertical axis as it gets dragged.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin With Mouse")]
public class SpinWithMouse : MonoBehaviour
{
	public Transform target;

	Transform mTrans;
	public float speed = 1f;

	void Start ()
	{
		mTrans = transform;
	}

	void OnDrag (Vector2 delta)
	{
		// Dragging should not result in an OnClick notification.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;

		if (target != null)
		{
			// Pre-multiplying turns around the parent's vertical axis. A 10-unit drag at speed 1
			// gives -5 degrees.
			target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
		}
	}
}
