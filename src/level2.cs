using UnityEngine;

public class level2 : MonoBehaviour {



	/// <summary>
	/// This is set in Awake, so the value is stored before any Start in the scene reads
	/// CurrentLevel.
	/// </summary>
	void Awake() {
	
		PlayerPrefs.SetString("CurrentLevel", "Level2");

	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
