/*
 * In Awake, records Level1 as the CurrentLevel preference, before any Start runs.
 */
using UnityEngine;

public class level1 : MonoBehaviour
{
	private void Awake()
	{
		PlayerPrefs.SetString("CurrentLevel", "Level1");
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
