/*
 * Level picker that, on load, hides the lock overlay of each level from 2 to 8 whose
 * Level_N_Unlock pref equals 1. LevelSuccessScript writes those prefs when the previous level is
 * cleared. The Level methods load their scene by name without checking the pref. LockClick and
 * OK_Click set the lock dialog and the Back button to opposite states.
 */
using UnityEngine;

public class LevelSelectionScript : MonoBehaviour {

	public GameObject LockDialog,OK,Back,L1,L2,L3,L4,L5,L6,L7,L8,Lock_2,Lock_3,Lock_4,Lock_5,Lock_6,Lock_7,Lock_8;

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		PlayerPrefs.SetInt("MainMenuAd",1);
	
		// Any value other than 1, including the 0 returned for a missing key, leaves the lock
		// shown. Level1 has no lock object.
		if(PlayerPrefs.GetInt("Level_2_Unlock")==1)
		{
			Lock_2.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Level_3_Unlock")==1)
		{
			Lock_3.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt("Level_4_Unlock")==1)
		{
			Lock_4.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Level_5_Unlock")==1)
		{
			Lock_5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level_6_Unlock")==1)
		{
			Lock_6.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Level_7_Unlock")==1)
		{
			Lock_7.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Level_8_Unlock")==1)
		{
			Lock_8.SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	public void Level1()
	{
		
		Application.LoadLevel("Level1");
		
	}
	
	public void Level2()
	{
		
		Application.LoadLevel("Level2");
		
	}
	public void Level3()
	{
		
		Application.LoadLevel("Level3");
		
	}
	public void Level4()
	{
		
		Application.LoadLevel("Level4");
		
	}
	public void Level5()
	{
		
		Application.LoadLevel("Level5");
		
	}
	public void Level6()
	{
		
		Application.LoadLevel("Level6");
		
	}
	public void Level7()
	{
		
		Application.LoadLevel("Level7");
		
	}
	public void Level8()
	{
		
		Application.LoadLevel("Level8");

		
	}

	public void OK_Click()
	{
		LockDialog.SetActive(false);
		OK.SetActive(false);
		Back.SetActive(true);
	}
	
	
	public void LockClick()
	{
		LockDialog.SetActive(true);
		OK.SetActive(true);
		Back.SetActive(false);
	}
	
	
	public void Back_Click()
	{
		Application.LoadLevel("CarColorSelectionScene");
	}
}
