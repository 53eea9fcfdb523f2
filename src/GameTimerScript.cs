using UnityEngine;

public class GameTimerScript : MonoBehaviour {



	public float timeRemaining = 60;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// The countdown stops at or below zero, so GameOver runs only once.
		if (timeRemaining > 0)
		{
			Debug.Log("Waitting..." + timeRemaining);
			timeRemaining -= Time.deltaTime;
			
			if (timeRemaining <= 0)
			{
				GameOver();
			}
		}

	}

	void GameOver()
	{

	}
}
