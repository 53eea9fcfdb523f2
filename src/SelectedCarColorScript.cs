/*
 * Applies the car color chosen elsewhere to the Limo object when the scene starts. Start reads the
 * string saved under the SelectedColor preference and assigns the matching Material from the
 * Inspector to the Limo renderer. A value that matches none of the twelve names leaves the
 * renderer's current material in place. Start also sets the MainMenuAd preference to 1.
 */
using UnityEngine;

public class SelectedCarColorScript : MonoBehaviour
{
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

	private void Start()
	{
		// This is written before the color check, so it is set whatever color is stored.
		PlayerPrefs.SetInt("MainMenuAd", 1);
		// Each branch compares the exact, case-sensitive string, so "Pink" or a missing key
		// matches nothing and no material is assigned.
		if (PlayerPrefs.GetString("SelectedColor") == "pink")
		{
			this.Limo.renderer.material = this.pink;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "white")
		{
			this.Limo.renderer.material = this.white;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "green")
		{
			this.Limo.renderer.material = this.green;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "red")
		{
			this.Limo.renderer.material = this.red;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "blue")
		{
			this.Limo.renderer.material = this.blue;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "yellow")
		{
			this.Limo.renderer.material = this.yellow;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "multi")
		{
			this.Limo.renderer.material = this.multi;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "graffiti")
		{
			this.Limo.renderer.material = this.graffiti;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "sea")
		{
			this.Limo.renderer.material = this.sea;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "disco")
		{
			this.Limo.renderer.material = this.disco;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "black")
		{
			this.Limo.renderer.material = this.black;
		}
		else if (PlayerPrefs.GetString("SelectedColor") == "purple")
		{
			this.Limo.renderer.material = this.purple;
		}
	}

	private void Update()
	{
	}
}
