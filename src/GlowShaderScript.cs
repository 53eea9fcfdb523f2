using UnityEngine;

/// <summary>
/// Holds a glow material that is assigned in the Inspector.
/// </summary>
public class GlowShaderScript : MonoBehaviour {

	public Material Glow;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
