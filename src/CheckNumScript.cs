/*
 * Sets the time scale back to normal speed whenever a new level loads.
 */
using UnityEngine;

public class CheckNumScript : MonoBehaviour
{
		public int Checknums;
		
		private void OnLevelWasLoaded (int level)
		{
				Time.timeScale = 1.0f;
		}
}
