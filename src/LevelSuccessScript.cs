/*
 * Level-completion flow that runs from Start, so it fires as soon as the object carrying this
 * script becomes active. It advances the same Ads rotation as GameOverScript and records the
 * unlocks for the finished scene. It then stops the coroutines on the TimerScript component and,
 * if time is running, swaps the HUD for the success menu. Unlike the game-over flow it does not
 * set timeScale to 0, so the button handlers' timeScale reset matters only when something else
 * paused the game.
 */
using UnityEngine;
using SelteMex;
using UnityEngine.UI;
public class LevelSuccessScript : MonoBehaviour {
	
	public GameObject LevelSuccessMenu, Race, Brake, Left, Right, CameraButton, HB, Reset, Limo, NextButton, RestartButton, MainMenuButton, TimerText, TimerSprite;
	// Use this for initialization
	void Start () {

		LevelSuccessMenuCall();
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void LevelSuccessMenuCall()
	{

		PlayerPrefs.SetInt("ChartBoastPart",1);


		// Shared with GameOverScript, so one counter steps through the five ad tags whichever
		// screen ends the run. For example, a game over at Ads = 4 uses GamePlay3 and stores 5, so
		// the next success uses slot 0.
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



			// Clearing LevelN sets Level_(N+1)_Unlock, which LevelSelectionScript reads, plus one
			// colour flag. Level8 sets only its colour flag because no ninth level exists. This
			// method only ever writes 1, so replaying a level changes nothing.
			if(Application.loadedLevelName=="Level1")
			{
				PlayerPrefs.SetInt("WhiteUnlock",1);
				PlayerPrefs.SetInt("Level_2_Unlock",1);
			}
			
			if(Application.loadedLevelName=="Level2")
			{
				PlayerPrefs.SetInt("RedUnlock",1);
				PlayerPrefs.SetInt("Level_3_Unlock",1);
			}
			
			if(Application.loadedLevelName=="Level3")
			{
				PlayerPrefs.SetInt("BlackUnlock",1);
				PlayerPrefs.SetInt("Level_4_Unlock",1);
			}
			
			if(Application.loadedLevelName=="Level4")
			{
				PlayerPrefs.SetInt("BlueUnlock",1);
				PlayerPrefs.SetInt("Level_5_Unlock",1);
			}
			
			if(Application.loadedLevelName=="Level5")
			{
				PlayerPrefs.SetInt("DiscoUnlock",1);
				PlayerPrefs.SetInt("Level_6_Unlock",1);
			}
			
			if(Application.loadedLevelName=="Level6")
			{
				PlayerPrefs.SetInt("MultiUnlock",1);
				PlayerPrefs.SetInt("Level_7_Unlock",1);
			}
			if(Application.loadedLevelName=="Level7")
			{
				PlayerPrefs.SetInt("YellowUnlock",1);
				PlayerPrefs.SetInt("Level_8_Unlock",1);
				
			}
			if(Application.loadedLevelName=="Level8")
			{
				PlayerPrefs.SetInt("GraffitiUnlock",1);
				
			}
		// GameObject.Find returns null when no object has that exact name, and the call would then
		// throw before the menu is shown.
		GameObject.Find("TimerScript").GetComponent<TimerScript>().StopAllCoroutines();
			
			if (Time.timeScale != 0) {
				
				ButtonsHide();
				PauseMenuDisplay();
			}
	}



		public void NextButtonClick()
		{
		}
		
		public void NextButtonClick2()
		{ 
			if (Time.timeScale == 0) {
				Time.timeScale = 1;
			}
			PauseMenuHide ();
			ButtonsShow ();

		// Maps the current scene name to the next one, with Level8 returning to MainMenuScene. A
		// scene name outside Level1 to Level8 loads nothing.
		if(Application.loadedLevelName=="Level1")
		{
			Application.LoadLevel("Level2");
		}
		if(Application.loadedLevelName=="Level2")
		{
			Application.LoadLevel("Level3");
		}
		if(Application.loadedLevelName=="Level3")
		{
			Application.LoadLevel("Level4");
		}
		if(Application.loadedLevelName=="Level4")
		{
			Application.LoadLevel("Level5");
		}
		if(Application.loadedLevelName=="Level5")
		{
			Application.LoadLevel("Level6");
		}
		if(Application.loadedLevelName=="Level6")
		{
			Application.LoadLevel("Level7");
		}
		if(Application.loadedLevelName=="Level7")
		{
			Application.LoadLevel("Level8");
		}
		if(Application.loadedLevelName=="Level8")
		{
			Application.LoadLevel("MainMenuScene");
		}
		}
		
		public void RestartButtonClick()
		{
			
		}
		
		public void RestartButtonClick2()
		{
			if (Time.timeScale == 0) {
				Time.timeScale = 1;
			}
			// Reloads by index, so it restarts whichever level this menu was placed in.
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
		
		
		/// <summary>
		/// Unlike the game-over menu, this one also shows NextButton.
		/// </summary>
		private void PauseMenuDisplay()
		{
			LevelSuccessMenu.SetActive (true);
			RestartButton.SetActive (true);
			MainMenuButton.SetActive (true);
			NextButton.SetActive (true);
		}
		
		private void PauseMenuHide()
		{
			LevelSuccessMenu.SetActive (false);
			RestartButton.SetActive (false);
			MainMenuButton.SetActive (false);
		}
}
