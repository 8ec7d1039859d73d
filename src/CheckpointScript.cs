/*
 * Holds a checkpoint's ID and type as integers set in the inspector, with no behaviour.
 */
using UnityEngine;

public class CheckpointScript : MonoBehaviour {
	public int checkpointID;
	public int checkpointType;
}
