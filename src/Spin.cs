using UnityEngine;

/// <summary>
/// Very simple continuous spinning script.
/// Use SpinWithMouse if you want to spin an object by dragging it with the mouse.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin")]
public class Spin : MonoBehaviour
{
	/// <summary>
	/// Rotation speed, measured in full rotations per second.
	/// </summary>

	public Vector3 rotationsPerSecond = new Vector3(0f, 0.1f, 0f);

	Rigidbody mRb;
	Transform mTrans;

	/// <summary>
	/// Cache the rigidbody and transform.
	/// </summary>

	void Start ()
	{
		mTrans = transform;
		mRb = rigidbody;
	}

	/// <summary>
	/// Apply continuous spin.
	/// </summary>

	void Update ()
	{
		// Without a rigidbody the transform turns every frame. With one, rotation moves to
		// FixedUpdate so physics sees it.
		if (mRb == null) ApplyDelta(Time.deltaTime);
	}

	/// <summary>
	/// Additional physics if there is a rigidbody attached.
	/// </summary>

	void FixedUpdate ()
	{
		if (mRb != null) ApplyDelta(Time.deltaTime);
	}

	/// <summary>
	/// Apply the actual spin using the specified delta time.
	/// </summary>

	public void ApplyDelta (float delta)
	{
		// Turns rotations into degrees. At 0.1 rotations per second, a 0.5 s step gives 18
		// degrees.
		delta *= 360f;
		Quaternion rot = Quaternion.Euler(rotationsPerSecond * delta);

		if (mRb == null)
		{
			mTrans.rotation = mTrans.rotation * rot;
		}
		else
		{
			mRb.MoveRotation(mRb.rotation * rot);
		}
	}
}
