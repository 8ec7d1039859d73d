using UnityEngine;

/// <summary>
/// Very simple script that can be attached to any object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick ()
	{
		if (target != null)
		{
			// Sets the target active to state on each click; a missing target is ignored.
			NGUITools.SetActive(target, state);
		}
	}
}
