using UnityEngine;

/// <summary>
/// Sits on the finish camera with the success sound as its own AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class FinishCamAudioScript : MonoBehaviour
{
	public void playSuccess ()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
