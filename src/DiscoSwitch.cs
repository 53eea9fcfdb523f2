using UnityEngine;

public class DiscoSwitch : MonoBehaviour
{
	// Declaration
	public GameObject DiscoLights;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	// Turn on lights when the car enters the trigger
	void OnTriggerEnter(Collider other)
	{
		// Matches on the root object's name, so any child collider of a car named OldCar counts,
		// but a car under any other name is ignored.
		if (other.transform.root.name == "OldCar") {
			DiscoLights.SetActive (true);
			print ("enter");
		}
	}
	
	// Turn off lights when the car leaves the trigger
	void OnTriggerExit(Collider other)
	{
		if (other.transform.root.name == "OldCar") {
			DiscoLights.SetActive (false);
			print ("exit");
		}
	}
}
