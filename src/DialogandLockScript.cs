using UnityEngine;

/// <summary>
/// Hides the lock overlay of each color whose unlock flag is set, and runs the lock dialog.
/// </summary>
public class DialogandLockScript : MonoBehaviour {

	// Declaration
	public GameObject LockDialog;
	public GameObject OK;
	public GameObject BackButton;
	public GameObject NextButton;


	public GameObject WhiteLock;
	public GameObject RedLock;
	public GameObject BlueLock;
	public GameObject BlackLock;
	public GameObject DiscoLock;
	public GameObject MultiLock;
	public GameObject YellowLock;
	public GameObject GraffitiLock;


	// Use this for initialization
	// On load is used for displaying wether or not the car is unlocked and setting the lock overlays accordingly
	void Start () {
		// An unlock counts only when its stored value is exactly 1. A missing key reads as 0, so
		// that color stays locked.
		if (PlayerPrefs.GetInt ("WhiteUnlock") == 1) {

			WhiteLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("RedUnlock") == 1) {

			RedLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("BlackUnlock") == 1) {

			BlackLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("BlueUnlock") == 1) {

			BlueLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("DiscoUnlock") == 1) {

			DiscoLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("MultiUnlock") == 1) {

			MultiLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("YellowUnlock") == 1) {

			YellowLock.SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("GraffitiUnlock") == 1) {

			GraffitiLock.SetActive(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Called when the dialog is to be displayed
	public void LockDialogDisplay()
	{
		// Back and Next are hidden while the dialog shows, so the player can't leave the scene
		// until OK is pressed.
		LockDialog.SetActive (true);
		OK.SetActive (true);
		BackButton.SetActive (false);
		NextButton.SetActive (false);
	}

	// Called when the OK button on the dialog box is pressed
	public void OK_Click()
	{
		LockDialog.SetActive (false);
		OK.SetActive (false);
		BackButton.SetActive (true);
		NextButton.SetActive (true);
	}

	// Back button for the Car Select menu
	public void Back()
	{
		Application.LoadLevel ("MainMenuScene");
	}

	// Next button for the Car Select Menu
	public void Next()
	{
		Application.LoadLevel ("LevelSelectionScene");
	}
}
