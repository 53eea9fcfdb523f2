/*
 * When the CurrentLevel pref is Level2, swaps in the Level2 passenger and models, then 5 s later
 * writes CurrentLevel back to Level1.
 */
using UnityEngine;
using System.Collections;

public class Level_Placement_Script : MonoBehaviour {

	public GameObject Passenger,Passenger_L2,Destination,Destination_L2,Models_L1,Walk_L1,Models_L2,Walk_L2;
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetString ("CurrentLevel")=="Level2")
		{
			Passenger.SetActive (false);
			Passenger_L2.SetActive (true);
			Models_L2.SetActive (true);
			Models_L1.SetActive (false);
		}
		StartCoroutine (SetLevel ());
	}

	IEnumerator SetLevel()
	{

		// Level_1_2_script has already read the pref in its Start by then.
		yield return new WaitForSeconds (5);
		PlayerPrefs.SetString ("CurrentLevel", "Level1");


	}
	// Update is called once per frame
	void Update () {

	}
}
