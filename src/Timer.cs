/*
 * Counts down gameTime seconds from Start, showing minutes, seconds and hundredths. At zero it
 * shows the mission fail panel, hides gameplay, shows a banner once and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	
	private float elapsed;
	
	private float t;
	
	public float gameTime;
	
	public float RemainingTime;
	
	

	public Text mins;

	public Text secs;
	
	public Text MilliSecs;
	
public GameObject missionFail;
	
	public GameObject gamepanal;
	
	public bool isfailed;
	
	// Use this for initialization
	void Start () {

		isfailed = true;
	
		t = Time.time;

AudioListener.volume=1;

	}
	void LateUpdate() {
		
		elapsed = Time.time - t;
		
		RemainingTime = gameTime - elapsed;
		
		if (RemainingTime < 0) {
			
			RemainingTime = 0;
		}
		
		// Example: 75.43 s left gives 1 min and 15 s, and 7543 - 1500 = 6043, whose last two
		// digits, 43, are the hundredths.
		int mins1 = Mathf.FloorToInt (RemainingTime / 60);
		
		int seconds = Mathf.FloorToInt (RemainingTime - (mins1 * 60));
		
		int Milli = Mathf.FloorToInt (RemainingTime * 100);
		
		Milli = Milli - (seconds * 100);
		
		mins.text = string.Format ("{00:00}", mins1);
		secs.text = string.Format ("{00:00}",seconds );
		MilliSecs.text = string.Format ("{00:00}", Milli % 100);
		
		if (RemainingTime <= 0) {
			
			missionFail.SetActive(true);
			
			gamepanal.SetActive(false);
			
			// This is scheduled again every frame at zero, but it only ever sets timeScale to 0;
			// isfailed limits the banner to a single call.
			Invoke("timeScaleZero",0.57f);

			if (isfailed == true) {
				
				Invoke("adsFaild",0.4f);
				
				isfailed = false;
			}
			
			
		}
	}

	void adsFaild()
	{

		AdsManager.Instance.showBanner ();


	}
	void timeScaleZero() {
		Time.timeScale = 0f;
	}
	
}
