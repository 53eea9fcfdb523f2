/*
 * Runs a strobe that lights six GameObjects one after another, in an endlessly repeating coroutine
 * started from Start. Each light is switched on, raised to intensity 8 after timeVar seconds,
 * dropped back to 1 after another timeVar, then switched off as the next one comes on.
 */
using System.Collections;
using UnityEngine;

public class DiscoLightScript : MonoBehaviour
{
	// Declaration
	public GameObject Light1;
	public GameObject Light2;
	public GameObject Light3;
	public GameObject Light4;
	public GameObject Light5;
	public GameObject Light6;
	
	/// <summary>
	/// Seconds per step; each light stays active for two steps, so at 0.05 one pass over the six
	/// lights takes about 0.6 seconds.
	/// </summary>
	public float timeVar = 0.05f;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (StrobeLights ());
	}

	// Coroutine created to 'flash' the lights on the disco strobe
	
	IEnumerator StrobeLights ()
	{
		// Each pass yields twelve times, handing control back to Unity between steps, and the
		// sequence repeats while i > 0.
		for (int i = 1; i > 0; i++) {
			Light1.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			// Intensity is reset to 1 before each light is turned off, so from the second pass on
			// every light begins its turn at 1.
			Light1.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light1.light.intensity = 1;
			Light1.SetActive (false);
			Light2.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			Light2.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light2.light.intensity = 1;
			Light2.SetActive (false);
			Light3.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			Light3.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light3.light.intensity = 1;
			Light3.SetActive (false);
			Light4.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			Light4.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light4.light.intensity = 1;
			Light4.SetActive (false);
			Light5.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			Light5.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light5.light.intensity = 1;
			Light5.SetActive (false);
			Light6.SetActive (true);
			yield return new WaitForSeconds (timeVar);
			Light6.light.intensity = 8;
			yield return new WaitForSeconds (timeVar);
			Light6.light.intensity = 1;
			Light6.SetActive (false);
		}
	}
		
	// Update is called once per frame
	void Update ()
	{
	}
}
