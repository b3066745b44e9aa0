using UnityEngine;

public class showImmersvAD : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Resets time scale so the ad scene runs even if entered paused.
        Time.timeScale = 1f;
        ImmersiveAds.ImmersvAdsInstance.showAd();
	}
}
