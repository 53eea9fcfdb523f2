using UnityEngine;

/// <summary>
/// Cycles through the main camera, then Cam1, then Cam1 with Cam2 on top, then back to the main
/// camera.
/// </summary>
public class CameraSwitchScript : MonoBehaviour
{
	// Declaration
	public GameObject Cam1;
	public GameObject Cam2;
	public GameObject MC;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	// Camera button is pressed, switches between the three camera positions
	public void CamButtonDown()
	{
		// With only Cam2 active, none of these branches matches, so pressing the button does
		// nothing.
		if (!Cam1.activeSelf && !Cam2.activeSelf) 
		{
			Cam1.SetActive(true);
			// The main camera and its follow script are turned off together so they don't keep
			// tracking while a fixed view is shown.
			MC.camera.enabled = false;
			MC.GetComponent<VehicleCamera>().enabled = false;
		}else if(Cam1.activeSelf && !Cam2.activeSelf)
		{
			Cam2.SetActive(true);
		}else if(Cam1.activeSelf && Cam2.activeSelf)
		{
			Cam1.SetActive(false);
			Cam2.SetActive(false);
			MC.camera.enabled = true;
			MC.GetComponent<VehicleCamera>().enabled = true;
		}
	}
}
