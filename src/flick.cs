/*
 * Flickers the attached Light, mostly on, setting its state every flickerspeed seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class flick : MonoBehaviour
{
	public float flickerspeed = 0.07f;

	public int randomizer;

	public virtual IEnumerator Main()
	{
		while (true)
		{
			if (randomizer == 0)
			{
				GetComponent<Light>().enabled = true;
			}
			else
			{
				GetComponent<Light>().enabled = false;
			}
			// Casting truncates: draws under 1 give 0 (light on next tick), and draws from 1 to
			// 1.1 give 1 (light off).
			randomizer = (int) UnityEngine.Random.Range(0f, 1.1f);
			yield return new WaitForSeconds(flickerspeed);
		}
	}
}
