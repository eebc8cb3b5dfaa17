/*
 * Holds tire mark and particle effect state; the -1 defaults mean no earlier mark index or
 * particle time.
 */
using UnityEngine;

namespace EVP
{
	/// <summary>
	/// Tire fx data.
	/// </summary>
	public class TireFxData
	{
		public int lastMarksIndex=-1;
		public TireMarksRenderer lastRenderer;
		public float marksDelta;
		public float lastParticleTime=-1f;
		public TireParticleEmitter lastEmitter;
		public float slipTime=0f;
	}
}
