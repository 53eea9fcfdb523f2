using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Handles the single-pickup flow of Level1 and Level2. It picks the level from the CurrentLevel
/// pref as Start finds it, not from the scene name.
/// </summary>
public class Level_1_2_script : MonoBehaviour {

	public GameObject Limo,Passenger_Spot,Disco_Spot,Passenger_Spot_2,Disco_Spot_2,Models_L1,Walk_L1,Models_L2,Walk_L2;
	public Image RingImage;
	public GameObject ParkingCircle,ParkingRing;

	public bool CameraMovePhase;
	public GameObject GP_Sound_1,GP_Sound_2;
	public GameObject CameraMove1,ModelCam,ModelCam_2,MC;
	public bool CoroutineCalled;
	// Read once: Level_Placement_Script writes CurrentLevel back to Level1 5 s into the level.
	string currentLevel;
	// Use this for initialization
	void Start () {
	
		Disco_Spot.SetActive (false);
		currentLevel = PlayerPrefs.GetString ("CurrentLevel");
	}

	IEnumerator CameraMoveFunc()
	{
		// Level2 plays the cut-scene on its own model camera and models.
		bool L2 = currentLevel == "Level2";
		GameObject Cam = L2 ? ModelCam_2 : ModelCam, Models = L2 ? Models_L2 : Models_L1, Walk = L2 ? Walk_L2 : Walk_L1;
		if (currentLevel == "Level1" || L2) {
			GP_Sound_1.GetComponent<AudioSource>().volume=0;
			GP_Sound_2.SetActive(true);
			Cam.SetActive (true);
			// The waits use scaled time: 3 s on the model camera, 2.8 s of walking, then 1.1 s,
			// about 6.9 s in all.
			yield return new WaitForSeconds(3);
			Cam.SetActive (false);
			CameraMove1.SetActive (true);
			Models.SetActive (false);
			Walk.SetActive (true);
			yield return new WaitForSeconds(2.8f);
			Walk.SetActive (false);
			yield return new WaitForSeconds(1.1f);
			GP_Sound_1.GetComponent<AudioSource>().volume=0.35f;
			GP_Sound_2.SetActive(false);
			Walk.SetActive (false);
			CameraMove1.SetActive (false);
			MC.GetComponent<VehicleCamera>().enabled=true;
			Limo.rigidbody.isKinematic=false;
		}
	}
	// Update is called once per frame
	void Update () {
		// An empty ring means the player has waited long enough at the spot.
		if (RingImage.fillAmount <= 0 && currentLevel == "Level1") {
			Passenger_Spot.SetActive (false);
			Disco_Spot.SetActive (true);
			CameraMovePhase=true;
		}

		else if (RingImage.fillAmount <= 0 && currentLevel == "Level2") {
			Passenger_Spot_2.SetActive (false);
			Disco_Spot_2.SetActive (true);
			CameraMovePhase=true;
		}

		// While the ring stays empty, Update raises CameraMovePhase every frame. CoroutineCalled
		// makes sure the cut-scene starts only once.
		if (CameraMovePhase && !CoroutineCalled) {
			CoroutineCalled=true;
			MC.GetComponent<VehicleCamera>().enabled=false;
			StartCoroutine(CameraMoveFunc());
				}

	}
}
