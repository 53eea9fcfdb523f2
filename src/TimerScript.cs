/*
 * Runs a 180-second countdown shown in a UI Text. A coroutine lowers the value by one each second,
 * and Update calls GameOverMenuCall and turns on the sound once it reaches zero.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
	private float TimeValue;

	public Text Timer;

	public GameObject GameOverMenuObject;

	public GameObject RestartButtonGO;

	public GameObject MainMenuButtonGO;

	public GameObject GameOverSound;

	private void Awake()
	{
		this.TimeValue = 180f;
		// Normal time is restored because WaitForSeconds uses scaled time and would never finish
		// while the game stays paused.
		if (Time.timeScale == 0f)
		{
			Time.timeScale = 1f;
		}
	}

	private void Start()
	{
		base.StartCoroutine(this.DisplayTimeLeft());
	}

	private IEnumerator DisplayTimeLeft()
	{
		while (this.TimeValue != 0f)
		{
			this.DisplayMode();
			yield return new WaitForSeconds(1f);
		}
	}

	private void DisplayMode()
	{
		this.TimeValue -= 1f;
		this.Timer.text = this.TimeValue.ToString();
	}

	private void Update()
	{
		// Fires once: GameOverMenuCall pauses the game, setting timeScale to 0.
		if (this.TimeValue == 0f && Time.timeScale != 0f)
		{
			this.GameOverMenuObject.GetComponent<GameOverScript>().GameOverMenuCall();
			this.GameOverSound.SetActive(true);
		}
	}
}
