using UnityEngine;

public class loadingScene : MonoBehaviour {


	// Use this for initialization
	void Start () {

        // The previous scene may have left timeScale at 0, and Invoke does not run while time is
        // stopped.
        Time.timeScale =1f;
		// The interstitial is called at 1.6 s and the scene load at 4 s, so the ad call comes
		// first.
		Invoke("loadLevel",4f);
        AdsManager.Instance.showBanner();
        AdsManager.Instance.hideBannerLarge();
        Invoke("showInterstial",1.6f);
    }
	
	// Update is called once per frame
	void Update () {
	


	
	
	}

	void loadLevel(){
      
		// This reads level_selection's static field, so that field must be set before this scene
		// opens.
		Application.LoadLevel(level_selection.loadlevel);

	}
	void showInterstial(){
		
        AdsManager.Instance.ShowInterstitail();
    }
}
