using System;
using UnityEngine;

internal class GarbageCollectManager : MonoBehaviour
{
	// Pour forcer le gb collector de temps en temps, il y avait en fait un gros ram leak :')
	
	public int frameFreq = 30;
	
	private void Update()
	{
		// Forces a full collection every frameFreq frames; frameFreq must not be zero or the
		// modulo throws.
		if (Time.frameCount % frameFreq == 0)
		{
			GC.Collect();
		}
	}
}
