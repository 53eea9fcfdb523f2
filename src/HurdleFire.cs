using UnityEngine;

public class HurdleFire : MonoBehaviour {




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other) {

		// The root's tag is tested, so a hit on any child collider of the car counts.
		if (other.transform.root.tag == "car") {
			this.gameObject.SetActiveRecursively(true);
		}

	}
}
