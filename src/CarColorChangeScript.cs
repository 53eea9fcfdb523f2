/*
 * Each public method, used as a Car Select Scene button handler, puts one of twelve materials on
 * the Limo's renderer. It then saves the matching lowercase name under the PlayerPrefs key
 * "SelectedColor" and prints the stored value back. The methods share no state beyond that key, so
 * the last button pressed wins. The saved name is what remains of the choice once this scene is
 * gone.
 */
using UnityEngine;

public class CarColorChangeScript : MonoBehaviour {
	// Declaration
	public GameObject Limo;
	/// <summary>
	/// Twelve materials, one for each button method below; each must be assigned in the inspector
	/// for its button to show a color.
	/// </summary>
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
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	// Color change using buttons in the Car Select Scene
	public void PinkButton()
	{
		// Reading renderer.material later returns an instance whose name ends in " (Instance)",
		// the form ColorChangeScript matches against.
		Limo.renderer.material = pink;
		// The key and the lowercase spelling of the value are the whole record of the choice, so
		// anything reading it back must use the same spelling.
		PlayerPrefs.SetString ("SelectedColor", "pink");
		// Reads the key straight back and logs it, showing the write took effect in this session.
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void WhiteButton()
	{
		Limo.renderer.material = white;
		PlayerPrefs.SetString ("SelectedColor", "white");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void GreenButton()
	{
		Limo.renderer.material = green;
		PlayerPrefs.SetString ("SelectedColor", "green");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void BlackButton()
	{
		Limo.renderer.material = black;
		PlayerPrefs.SetString ("SelectedColor", "black");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void RedButton()
	{
		Limo.renderer.material = red;
		PlayerPrefs.SetString ("SelectedColor", "red");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void BlueButton()
	{
		Limo.renderer.material = blue;
		PlayerPrefs.SetString ("SelectedColor", "blue");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void YellowButton()
	{
		Limo.renderer.material = yellow;
		PlayerPrefs.SetString ("SelectedColor", "yellow");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void PurpleButton()
	{
		Limo.renderer.material = purple;
		PlayerPrefs.SetString ("SelectedColor", "purple");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void MultiButton()
	{
		Limo.renderer.material = multi;
		PlayerPrefs.SetString ("SelectedColor", "multi");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void GraffitiButton()
	{
		Limo.renderer.material = graffiti;
		PlayerPrefs.SetString ("SelectedColor", "graffiti");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	public void SeaButton()
	{
		Limo.renderer.material = sea;
		PlayerPrefs.SetString ("SelectedColor", "sea");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
	
	/// <summary>
	/// Disco is the last of the twelve, matching the end of ColorChangeScript's cycle, which wraps
	/// from disco back to pink.
	/// </summary>
	public void DiscoButton()
	{
		Limo.renderer.material = disco;
		PlayerPrefs.SetString ("SelectedColor", "disco");
		print (PlayerPrefs.GetString ("SelectedColor"));
	}
}
