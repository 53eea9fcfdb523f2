/*
 * Button handlers for a dialog: the numbered variants hide MainDialog, reload the current level by
 * index, or load MainMenuScene, while the unnumbered ones do nothing.
 */
using UnityEngine;

public class DialogScripts : MonoBehaviour {
	public GameObject MainDialog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ResumeButton()
	{

	}
	
	public void ResumeButton2()
	{
		MainDialog.SetActive (false);
	}
	
	public void RestartButton()
	{

	}
	
	public void RestartButton2()
	{
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void MainMenu()
	{

	}
	
	public void MainMenu2()
	{
		Application.LoadLevel ("MainMenuScene");
	}
}
