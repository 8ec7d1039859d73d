using UnityEngine;

/// <summary>
/// Start is empty, so attaching this component has no effect.
/// </summary>
public class LoadNext : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{

		}
}
