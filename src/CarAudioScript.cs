using UnityEngine;

/// <summary>
/// Sits on Player_Truck. CheckpointManagerPlayer sends setTheCarAudio with the saved car volume,
/// which goes on the truck's own AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class CarAudioScript : MonoBehaviour
{
	void setTheCarAudio (float carVolume)
	{
		GetComponent<AudioSource> ().volume = carVolume;
	}
}
