/*
 * Drives the two-pickup flow for scenes Level3 to Level8, choosing behaviour by the loaded scene
 * name. When RingImage drains to 0 before the first pickup, Update refills the ring, moves play to
 * Passenger_Spot_2 and requests a cut-scene. When both pick flags are set, it runs the last stage
 * once and shows Disco_Spot. CameraMovePhase requests a cut-scene, and CoroutineCalled lets only
 * one CameraMoveFunc start per request. The vehicle camera stays disabled until the cut-scene
 * re-enables it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Level_3_4_Script : MonoBehaviour {



	/// <summary>
	/// Latches the final stage so it runs once, even though its condition stays true on later
	/// frames.
	/// </summary>
	public bool OnceEnteredInLastCondition;
	public GameObject Limo,Passenger_Spot,Disco_Spot,Passenger_Spot_2,Disco_Spot_2,Models_L1,Walk_L1,Models_L2,Walk_L2;
	public Image RingImage;
	public GameObject ParkingCircle,ParkingRing;
	
	public bool CameraMovePhase;
	public GameObject GP_Sound_1,GP_Sound_2;
	public GameObject CameraMove1,ModelCam,ModelCam_2;
	public bool Spot1_Pick,Spot2_Pick;
	public GameObject MC;
	public bool CoroutineCalled;
	// Use this for initialization
	void Start () {
		
		Disco_Spot.SetActive (false);
	}
	
	IEnumerator CameraMoveFunc()
	{

			// Cleared at once so that, after Update resets CoroutineCalled, a new cut-scene starts
			// only when a fresh request sets this flag again.
			CameraMovePhase=false;
			// First pickup. Spot1_Pick is set before the first yield, so Update's first-stage
			// branch stops matching during the cut-scene. Each cut-scene lasts 3 + 2.8 + 1.1 = 6.9
			// s of scaled time.
			if (((Application.loadedLevelName=="Level8" && !Spot1_Pick) || ((Application.loadedLevelName=="Level7" && !Spot1_Pick) || (Application.loadedLevelName=="Level6" && !Spot1_Pick) || (Application.loadedLevelName=="Level3" && !Spot1_Pick) || (Application.loadedLevelName=="Level4" && !Spot1_Pick) || (Application.loadedLevelName=="Level5" && !Spot1_Pick)))) {
				Spot1_Pick=true;
				GP_Sound_1.GetComponent<AudioSource>().volume=0;
				GP_Sound_2.SetActive(true);
			ModelCam.SetActive (true);
			yield return new WaitForSeconds(3);
			ModelCam.SetActive (false);
			CameraMove1.SetActive (true);
			Models_L1.SetActive (false);
			Walk_L1.SetActive (true);
			yield return new WaitForSeconds(2.8f);
			Walk_L1.SetActive (false);
			yield return new WaitForSeconds(1.1f);
			GP_Sound_1.GetComponent<AudioSource>().volume=0.35f;
			GP_Sound_2.SetActive(false);
			Walk_L1.SetActive (false);
			CameraMove1.SetActive (false);
			MC.GetComponent<VehicleCamera>().enabled=true;
			Limo.rigidbody.isKinematic=false;
				}
				
				
			// Checked after the first block finishes, so when both flags are already true the
			// second cut-scene follows the first within the same coroutine.
			if (((Application.loadedLevelName=="Level8" && Spot1_Pick && Spot2_Pick) || ((Application.loadedLevelName=="Level7" && Spot1_Pick && Spot2_Pick) || (Application.loadedLevelName=="Level6" && Spot1_Pick && Spot2_Pick) || (Application.loadedLevelName=="Level5" && Spot1_Pick && Spot2_Pick) || (Application.loadedLevelName=="Level3" && Spot1_Pick && Spot2_Pick) || (Application.loadedLevelName=="Level4" && Spot1_Pick && Spot2_Pick)))) {
			if(Application.loadedLevelName=="Level4")
			{
				ParkingRing.SetActive(false);
				ParkingCircle.SetActive(false);
			}
				Spot2_Pick=true;
				GP_Sound_1.GetComponent<AudioSource>().volume=0;
				GP_Sound_2.SetActive(true);
			ModelCam_2.SetActive (true);
			yield return new WaitForSeconds(3);
			ModelCam_2.SetActive (false);
			CameraMove1.SetActive (true);
			Models_L2.SetActive (false);
			Walk_L2.SetActive (true);
			yield return new WaitForSeconds(2.8f);
			Walk_L2.SetActive (false);
			yield return new WaitForSeconds(1.1f);
			GP_Sound_1.GetComponent<AudioSource>().volume=0.35f;
			GP_Sound_2.SetActive(false);
			Walk_L2.SetActive (false);
			CameraMove1.SetActive (false);
			MC.GetComponent<VehicleCamera>().enabled=true;
			Limo.rigidbody.isKinematic=false;
				}
	}
	
	// Update is called once per frame
	void Update () {

		if ((((Application.loadedLevelName=="Level8" && !Spot1_Pick) && RingImage.fillAmount <= 0) || ((Application.loadedLevelName=="Level7" && !Spot1_Pick) && RingImage.fillAmount <= 0) || ((Application.loadedLevelName=="Level6" && !Spot1_Pick) && RingImage.fillAmount <= 0) || ((Application.loadedLevelName=="Level5" && !Spot1_Pick) && RingImage.fillAmount <= 0) || ((Application.loadedLevelName=="Level3" && !Spot1_Pick) && RingImage.fillAmount <= 0) || ((Application.loadedLevelName=="Level4" && !Spot1_Pick) && RingImage.fillAmount <= 0))) {
			print ("In condition 1");
			// Refilled so the ring must drain again before the next fill check can pass.
			RingImage.fillAmount=1;
			Passenger_Spot.SetActive (false);
			Passenger_Spot_2.SetActive(true);
			Models_L2.SetActive(true);
			CameraMovePhase=true;
				}

		else if ((((Application.loadedLevelName=="Level8" && Spot1_Pick) && Spot2_Pick) && RingImage.fillAmount <= 0 && !OnceEnteredInLastCondition) || (((Application.loadedLevelName=="Level7" && Spot1_Pick) && Spot2_Pick) && RingImage.fillAmount <= 0 && !OnceEnteredInLastCondition) || (((Application.loadedLevelName=="Level6" && Spot1_Pick) && Spot2_Pick) && RingImage.fillAmount <= 0 && !OnceEnteredInLastCondition) || (((Application.loadedLevelName=="Level5" && Spot1_Pick) && Spot2_Pick) && RingImage.fillAmount <= 0 && !OnceEnteredInLastCondition) || (((Application.loadedLevelName=="Level3" && Spot1_Pick) && Spot2_Pick) && RingImage.fillAmount <= 0 && !OnceEnteredInLastCondition) || (((Application.loadedLevelName=="Level4" && Spot1_Pick) && Spot2_Pick) && !OnceEnteredInLastCondition)) {
			// In Level4 this stage has no fill check and fires as soon as both pick flags are
			// true; the other scenes also need the ring drained.
			OnceEnteredInLastCondition=true;
			// Reopens the start guard so the request raised below can launch a second
			// CameraMoveFunc.
			CoroutineCalled=false;

			if(Application.loadedLevelName=="Level3" || Application.loadedLevelName=="Level5" || Application.loadedLevelName=="Level6" || Application.loadedLevelName=="Level7" || Application.loadedLevelName=="Level8" )
			{
				Passenger_Spot_2.SetActive (false);
				CameraMovePhase = true;
			}
			else if(Application.loadedLevelName=="Level4")
			{
				// Level4 waits 5 s before hiding the spot and requesting the cut-scene, while
				// Disco_Spot below is shown straight away.
				StartCoroutine(Passenger_Spot_2_HIDE());
			}
			Disco_Spot.SetActive (true);
				}
		if (CameraMovePhase && !CoroutineCalled) {
			CoroutineCalled=true;
			MC.GetComponent<VehicleCamera>().enabled=false;
			StartCoroutine(CameraMoveFunc());
				}

		}

	
	IEnumerator Passenger_Spot_2_HIDE()
	{
		yield return new WaitForSeconds(5);
		Passenger_Spot_2.SetActive (false);
		CameraMovePhase = true;
	}

}
