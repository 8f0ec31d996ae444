using UnityEngine;

public class MostraAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs an Ads object already awake; instance is null otherwise.
        Ads.instance.mostraAds();
	
	}
}
