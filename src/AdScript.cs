/*
 * On start, asks SelteMex.MelrovikAds to destroy its banners; Update does nothing.
 */
using UnityEngine;

public class AdScript : MonoBehaviour {

	void Start () {
	
		SelteMex.MelrovikAds.destroyBanners();
	}
	
	
	void Update () {
	
	}
}
