/*
 * Wraps one particle system with private methods that emit a single particle or stop it. Start
 * asks it to emit a count of zero.
 */
using UnityEngine;

public class L20Script : MonoBehaviour
{
		public ParticleSystem finalParticles;
		
		private void startFinalParticles ()
		{
				finalParticles.Emit (1);
		}

		private void stopFinalParticles ()
		{
				finalParticles.Stop ();
		}
	
		private void Start ()
		{
				finalParticles.Emit (0);
		}
}
