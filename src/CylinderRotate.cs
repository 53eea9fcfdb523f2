using UnityEngine;

public class CylinderRotate : MonoBehaviour {

	// Declaration
	public GameObject Cylinder;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// rotation.y is a quaternion component, not an angle, so the step each frame is a little
		// more or less than 1 degree depending on the current orientation.
		Cylinder.transform.Rotate (0, Cylinder.transform.rotation.y + 1.0f, 0);
	}
}
