using UnityEngine;

/// <summary>
/// Animates the main camera's VehicleCamera distance out to 35 and back, and swaps world gravity
/// for the effect.
/// </summary>
public class CamDistanceScript : MonoBehaviour
{
	// Declaration
	public GameObject MC;
	public bool ChangeDistance = false;
	public bool ChangeDistanceBack = false;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// changeing camera distance to be closer to the car for dramatic effect
		if (ChangeDistance && MC.GetComponent<VehicleCamera>().distance <= 35.0f) 
		{
			// At 0.2 per frame, pulling out from about 10 to 35 takes roughly 125 frames.
			MC.GetComponent<VehicleCamera>().distance += 0.2f;
		}

		// Once the distance reaches 35, the pull-out stops and the move back in begins, so the two
		// phases never run together.
		if (MC.GetComponent<VehicleCamera>().distance >= 35.0f && ChangeDistanceBack == false)
		{
			ChangeDistanceBack = true;
			ChangeDistance = false;
		}

		if (ChangeDistanceBack) 
		{
			// Each scene has its own resting distance: 5.5 for OldCar, 7.8 for SLR, 9.76 for every
			// other scene.
			if(Application.loadedLevelName == "OldCar")
			{
				if(MC.GetComponent<VehicleCamera>().distance > 5.5f)
				{
					MC.GetComponent<VehicleCamera>().distance -= 0.15f;
				}else{
					ChangeDistanceBack = false;
					// Setting gravity back to -10 here undoes the -40 set on trigger entry, and it
					// happens only when the camera has settled.
					Physics.gravity = new Vector3(0.0F, -10F, 0.0F);
				}
			}else if(Application.loadedLevelName == "SLR")
			{
				if(MC.GetComponent<VehicleCamera>().distance > 7.8f)
				{
					MC.GetComponent<VehicleCamera>().distance -= 0.15f;
				}else{
					ChangeDistanceBack = false;
					Physics.gravity = new Vector3(0.0F, -10F, 0.0F);
				}
			}else{
				if(MC.GetComponent<VehicleCamera>().distance > 9.76f)
				{
					MC.GetComponent<VehicleCamera>().distance -= 0.15f;
				}else{
					ChangeDistanceBack = false;
					Physics.gravity = new Vector3(0.0F, -10F, 0.0F);
				}
			}
			

		}
	}

	void OnTriggerEnter(Collider other)
	{
		ChangeDistance = true;
		// Entered again on the way back in, the pull-out starts over.
		ChangeDistanceBack = false;
		// Gravity is raised to four times normal while the camera pulls out. Any collider, not
		// just the car, starts this effect.
		Physics.gravity = new Vector3(0.0F, -40F, 0.0F);
	}
}
