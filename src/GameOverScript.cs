/*
 * Game-over handling runs only while timeScale is non-zero, so a repeat call after the pause does
 * nothing and the Ads counter moves one step per game over. The counter is kept in the Ads pref
 * and read modulo 5 to pick one of five ad tags. LevelSuccessScript reads and writes the same
 * counter. The menu buttons are wired to the methods ending in 2; the ones without the suffix have
 * empty bodies.
 */
using UnityEngine;
using SelteMex;
using UnityEngine.UI;
/// <summary>
/// Shows the game-over menu, freezes the limo, plays the next interstitial in the shared
/// rotation and pauses the game. Each menu button sets timeScale back to 1 before it leaves the
/// menu.
/// </summary>
public class GameOverScript : MonoBehaviour {

	/// <summary>
	/// Scene references set in the Inspector. ButtonsHide and ButtonsShow toggle the same nine of
	/// them, so a HUD object added to one list must also go into the other.
	/// </summary>
	public GameObject GameOverMenu, Race, Brake, Left, Right, CameraButton, HB, Reset, Limo, ResumeButton, RestartButton, MainMenuButton, TimerText, TimerSprite;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	public void GameOverMenuCall()
	{
		if (Time.timeScale != 0) {

			ButtonsHide();
			PauseMenuDisplay();
			Limo.rigidbody.isKinematic = true;
			//Chart Boast
			PlayerPrefs.SetInt("ChartBoastPart",1);

			// GetInt returns 0 when the key is absent, so a fresh install starts at slot 0. For
			// example, Ads = 7 gives 7 % 5 = 2, which requests GamePlay1 and stores 8.
			int AdNumber=PlayerPrefs.GetInt("Ads");
			
			if(AdNumber%5==0)
			{
				
				MelrovikAds.getInterestitial("AppLovinTag");
				MelrovikAds.logScreen("Applovin Interstitial");
				Debug.Log("Applovin Interstitial");
				AdNumber++;
				PlayerPrefs.SetInt("Ads",AdNumber);
				
			}
			else if (AdNumber%5==1)
			{
				
				MelrovikAds.getInterestitial("GamePlay");
				Debug.Log("Admob Interstitial");
				MelrovikAds.logScreen("Admob Interstitial");
				AdNumber++;
				PlayerPrefs.SetInt("Ads",AdNumber);
				
			}
			else if (AdNumber%5==2)
			{
				
				MelrovikAds.getInterestitial("GamePlay1");
				MelrovikAds.logScreen("chartboost Interstitial");
				Debug.Log("chartboost Interstitial");
				AdNumber++;
				PlayerPrefs.SetInt("Ads",AdNumber);
			}
			else if (AdNumber%5==3)
			{
				
				MelrovikAds.getInterestitial("GamePlay2");
				MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				AdNumber++;
				PlayerPrefs.SetInt("Ads",AdNumber);
				
			}
			else if (AdNumber%5==4)
			{
				
				MelrovikAds.getInterestitial("GamePlay3");
				MelrovikAds.logScreen("Heyzap Interstitial");
				Debug.Log("Heyzap Interstitial");
				AdNumber++;
				PlayerPrefs.SetInt("Ads",AdNumber);
			}
			// Freezing time here is what turns later calls into no-ops through the check at the
			// top, until a button sets timeScale back to 1.
			Time.timeScale = 0;
		}
	}

	public void ResumeButtonClick()
	{
	}

	public void ResumeButtonClick2()
	{ 
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		PauseMenuHide ();
		ButtonsShow ();
	}

	public void RestartButtonClick()
	{

	}

	public void RestartButtonClick2()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		// timeScale is global and survives a scene load, so it is reset to 1 first; otherwise the
		// reloaded level would start frozen.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void MainMenuButtonClick()
	{

	}

	public void MainMenuButtonClick2()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		Application.LoadLevel("MainMenuScene");
	}

	private void ButtonsHide()
	{
		Left.SetActive (false);
		Right.SetActive (false);
		Race.SetActive (false);
		Brake.SetActive (false);
		HB.SetActive (false);
		CameraButton.SetActive (false);
		Reset.SetActive (false);
		TimerSprite.SetActive (false);
		TimerText.SetActive (false);
	}

	private void ButtonsShow()
	{

		Left.SetActive (true);
		Right.SetActive (true);
		Race.SetActive (true);
		Brake.SetActive (true);
		HB.SetActive (true);
		CameraButton.SetActive (true);
		Reset.SetActive (true);
		TimerSprite.SetActive (true);
		TimerText.SetActive (true);
	}


	private void PauseMenuDisplay()
	{
		GameOverMenu.SetActive (true);
		RestartButton.SetActive (true);
		MainMenuButton.SetActive (true);
	}
	
	private void PauseMenuHide()
	{
		GameOverMenu.SetActive (false);
		RestartButton.SetActive (false);
		MainMenuButton.SetActive (false);
	}
	

}
