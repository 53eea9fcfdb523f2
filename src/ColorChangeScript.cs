/*
 * Steps the Limo through a fixed cycle of twelve materials each time ColorButton is called,
 * choosing the next one by the name of the material the renderer currently holds. Names are
 * compared with the " (Instance)" suffix that Unity gives a renderer's material once it has been
 * read through renderer.material. The order runs pink, white, green, black, red, blue, yellow,
 * purple, multi, graffiti, sea, disco and back to pink.
 */
using UnityEngine;

public class ColorChangeScript : MonoBehaviour {

	public GameObject Limo;
	public Material pink;
	public Material white;
	public Material green;
	public Material black;
	public Material red;
	public Material blue;
	public Material yellow;
	public Material purple;
	public Material multi;
	public Material graffiti;
	public Material sea;
	public Material disco;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Color change for the color change button. GameObject is assigned the correct color material based on current color
	public void ColorButton()
	{
		// Logs the current name before matching, which shows why a material fails to match any
		// branch.
		print(Limo.renderer.material.name);
		// If the current name matches none of the twelve, for example because an asset's name
		// differs from these strings, no branch runs and the color stays as it is.
		if (Limo.renderer.material.name == "disco (Instance)") {
			Limo.renderer.material = pink;
		} else if (Limo.renderer.material.name == "pink (Instance)") {
			Limo.renderer.material = white;
		} else if (Limo.renderer.material.name == "white (Instance)") {
			Limo.renderer.material = green;
		} else if (Limo.renderer.material.name == "green (Instance)") {
			Limo.renderer.material = black;
		} else if (Limo.renderer.material.name == "black (Instance)") {
			Limo.renderer.material = red;
		} else if (Limo.renderer.material.name == "red (Instance)") {
			Limo.renderer.material = blue;
		} else if (Limo.renderer.material.name == "blue (Instance)") {
			Limo.renderer.material = yellow;
		} else if (Limo.renderer.material.name == "yellow (Instance)") {
			Limo.renderer.material = purple;
		} else if (Limo.renderer.material.name == "purple (Instance)") {
			Limo.renderer.material = multi;
		} else if (Limo.renderer.material.name == "multi (Instance)") {
			Limo.renderer.material = graffiti;
		} else if (Limo.renderer.material.name == "graffiti (Instance)") {
			Limo.renderer.material = sea;
		} else if (Limo.renderer.material.name == "sea (Instance)") {
			Limo.renderer.material = disco;
		}
	}
}
