/*
 * When an object tagged "limo" enters this trigger, shows the parking circle and ring, freezes the
 * Limo by making its rigidbody kinematic, and opens the level-complete dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscSpotScript : MonoBehaviour
{
	// Declaration
	public GameObject Limo;
	public Image RingImage;
	public GameObject ParkingCircle;
	public GameObject ParkingRing;
	public bool CircleCheck = false;
	public GameObject LevelCompleteDialog;

	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "limo") {
			ParkingCircle.SetActive(true);
			ParkingRing.SetActive(true);
			CircleCheck = true;
			Limo.rigidbody.isKinematic = true;
			LevelCompleteDialog.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CircleCheck) {
			// Drains the ring by 0.01 per frame, so a full ring of 1.0 empties in about 100
			// frames.
			RingImage.fillAmount -= 0.01f;
		}
		// Once the ring is empty, both parking objects are hidden.
		if (RingImage.fillAmount <= 0.0f) {
			ParkingRing.SetActive(false);
			ParkingCircle.SetActive(false);
		}
	}
}
