// Stand-in for the vehicle package's follow camera, which is not here: only the distance that the
// scripts move; nothing is followed or drawn.
using UnityEngine;

public class VehicleCamera : MonoBehaviour
{
	public float distance;
}
