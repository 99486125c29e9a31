/*
 * Runs the main menu by switching between three panels: main, settings and an exit confirmation.
 * Escape is routed according to which panel is open. Each button handler plays a click sound when
 * SoundStatus is ON. The large banner is shown while the settings or exit panel is open and hidden
 * again on return to the main panel.
 */
using UnityEngine;

public class manue : MonoBehaviour {
	public GameObject Exit_pannel;
	public GameObject mainpanal,settingpanal;
	
	public AudioClip btnsound;
	// Use this for initialization
	void Start () {
		// Time scale and volume are global, so they are reset here in case another scene left them
		// changed.
		Time.timeScale = 1f;
		AdsManager.Instance.showBanner();
		AdsManager.Instance.hideBannerLarge ();
		AudioListener.volume = 1;
		// Keeps the screen on while the menu sits idle.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}

	void Update()
	{
		// With settings closed, Escape toggles the exit confirmation on and off; with settings
		// open, it returns to the main panel instead.
		if(Input.GetKeyDown(KeyCode.Escape)&&settingpanal.activeInHierarchy==false)
		{
			if(!Exit_pannel.activeInHierarchy)
			{
				exit();
			}
			else if(Exit_pannel.activeInHierarchy)
			{
				no();
			}
		}
		else if(Input.GetKeyDown(KeyCode.Escape)&&settingpanal.activeInHierarchy==true)
		{
			backtosettings();
		}
	}



	public void playgame()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		Application.LoadLevel("Store");
	}
	public void exit()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		Exit_pannel.SetActive(true);
		mainpanal.SetActive(false);
		AdsManager.Instance.showBannerLarge ();
		AdsManager.Instance.QuitAD ();
	}
	public void yes()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		// Application.Quit has no effect when running in the editor.
		Application.Quit();
	}
	public void setting()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			print("soundplayed");
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		mainpanal.SetActive(false);
		settingpanal.SetActive(true);
		AdsManager.Instance.showBannerLarge ();
	}
	public void backtosettings()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		mainpanal.SetActive(true);
		settingpanal.SetActive(false);
		AdsManager.Instance.hideBannerLarge ();
	}

	public void no()
	{
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		// Dismissing the exit prompt also puts the time scale back to normal.
		Time.timeScale = 1f;
		Exit_pannel.SetActive(false);
		mainpanal.SetActive(true);
		AdsManager.Instance.hideBannerLarge ();
	}


	public void share(){
		SocialNetworks.ShareURL ("Helicopter Attack Turbo Car Racing", "https://play.google.com/store/apps/details?id=com.heli.attack.turbo.car.racing");
	}
	public void more(){
		if (PlayerPrefs.GetString("SoundStatus")=="ON") {
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}

}
