/*
 * Runs one level's in-game flow. Start freezes time behind the objective panel, then okbtn1 and
 * okbtn2 (or okbtn3level2) step through help into gameplay and a three-two-one countdown. Escape
 * or Pause toggles a pause screen that mutes audio and shows ads. The remaining buttons load
 * scenes or drive the Ow indicator from two held buttons. Time.timeScale and AudioListener.volume
 * are global, so each path sets them back itself.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {



	private AudioSource Music;


	public GameObject Pausepanal;
	
	public GameObject levelComplete;
	
	public GameObject levelFail;
	
	public GameObject gameplay;
	
	public GameObject objectivepanal;
	
	public GameObject Helppanal;


	public AudioClip btnsound;

	public GameObject mapcam;
                               

	public GameObject wrongimag;
               
	public GameObject three2Onepanal;
	
	public AudioClip one;
	public AudioClip two;
	public AudioClip three;
		


	
	
	/// <summary>
	/// Shown only while the right button is held and the left button then goes down; see RightDown
	/// and LeftDown.
	/// </summary>
	public GameObject Ow;
	
	public bool rightPressed;

	// Use this for initialization
	void Start () {

		AudioListener.volume=1;

		// Invoke delays count scaled time, so with Time.timeScale set to 0 below these timers
		// stand still until okbtn2 sets it to 1. The countdown panel then hides 2.5 s into play,
		// with the two and one sounds at 1.5 s and 2.3 s after the three that okbtn2 plays.
		Invoke ("three2Onepanalfalse", 2.5f);

        Invoke("twosound", 1.5f);
        Invoke("onesound", 2.3f);


    
	
	objectivepanal.SetActive(true);

		mapcam.SetActive(false);
		gameplay.SetActive(false);

		three2Onepanal.SetActive(false);
				
	// Keeps gameplay frozen while the objective and help panels are read.
	Time.timeScale = 0;

        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideBannerLarge();
    }
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			// Escape toggles pause only when no result, objective, countdown or help panel is up,
			// so the pause screen never covers those screens.
			if (levelComplete.activeInHierarchy==false && levelFail.activeInHierarchy==false && objectivepanal.activeInHierarchy ==false && three2Onepanal.activeInHierarchy==false && Helppanal.activeInHierarchy==false) {
				
				if (Pausepanal.activeInHierarchy == false) {
					
					Pause ();
					
				} else if (Pausepanal.activeInHierarchy == true) {
					
					resume ();
					
				}
			}
		}
	}
	
	public void Pause(){

		// Pausing is refused while the countdown is on screen.
		if (three2Onepanal.activeInHierarchy == false) {

			Pausepanal.SetActive(true);
            // Muting through the global listener volume silences every source; resume, restart and
            // main_menu set it back to 1.
            AudioListener.volume = 0;
			Time.timeScale = 0f;
			gameplay.SetActive(false);
			wrongimag.SetActive(false);
			mapcam.SetActive(false);

            AdsManager.Instance.showBanner();
            AdsManager.Instance.showBannerLarge();

            AdsManager.Instance.PauseAD();
		
		}
	}
	
	
	public void resume(){
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		
		
		// Undoes Pause: time runs again, volume is restored, gameplay and the map camera return
		// and the banners hide.
		Time.timeScale = 1;
		
		Pausepanal.SetActive(false);


        AudioListener.volume = 1;
        gameplay.SetActive(true);
		mapcam.SetActive(true);

        AdsManager.Instance.hideBannerLarge();
        AdsManager.Instance.hideBanner();
        
    }
	
	public void restart() {
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}

        // Reloads the current scene; the volume reset after it still runs, so a restart from the
        // pause screen does not carry a muted listener into the reload.
        Application.LoadLevel (Application.loadedLevel);
        AudioListener.volume = 1;


        AdsManager.Instance.hideBannerLarge();
        AdsManager.Instance.hideBanner();
    }

	public void main_menu(){
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}

        Application.LoadLevel("main");
        AudioListener.volume = 1;
    }
	
	public void next_level(){
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		Application.LoadLevel ("level_selection");
    }
	
	// objective buttons
	
	
	public void okbtn1(){
		
		// The first objective button swaps the objective panel for help and keeps time at 0.
		Helppanal.SetActive(true);

		objectivepanal.SetActive(false);

					Time.timeScale = 0;
		AudioListener.volume=1;
	
	}
	
public void okbtn2(){
		
		
		
	// Closing help starts play: timeScale 1 lets the timers from Start run, and the three sound
	// plays at volume scale 3 to open the countdown.
	Helppanal.SetActive(false);
		
		objectivepanal.SetActive(false);
		
		
		
		
		
		mapcam.SetActive (true);

		gameplay.SetActive(true);
		
		three2Onepanal.SetActive(true);
	
		Time.timeScale = 1;
		AudioListener.volume=1;
		

		
		
		
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			
			
			GetComponent<AudioSource> ().PlayOneShot (three,3);
			
			
			
			
		}
		
		
	}
	/// <summary>
	/// Does the same as okbtn2 but is reached straight from the objective panel, and it also hides
	/// help.
	/// </summary>
	public void okbtn3level2(){
		
			
			
		     objectivepanal.SetActive(false);

		     mapcam.SetActive (true);
		
		     gameplay.SetActive(true);
		
		     three2Onepanal.SetActive(true);



		     Helppanal.SetActive(false);
		
		     objectivepanal.SetActive(false);


		     Time.timeScale = 1;

		     AudioListener.volume=1;
		     
		
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			
			
			GetComponent<AudioSource> ().PlayOneShot (three,3);
			
			
			
			
		}
		
		
	}


   void twosound(){


        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {



            GetComponent<AudioSource>().PlayOneShot(two);




        }

    }


     void onesound() {


        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {



            GetComponent<AudioSource>().PlayOneShot(one);
        }

    }
    /// <summary>
    /// Ends the countdown; once this panel is gone, Escape and Pause work again.
    /// </summary>
    void three2Onepanalfalse() {

        three2Onepanal.SetActive(false);
    }





    public void RightDown()
    {


        print("Right Down!!!");

        rightPressed = true;


    }


    

    public void RightUp()
    {


        print("Right Up!!!");

        rightPressed = false;

    	Ow.SetActive(false);


    }
    





    public void LeftDown()
    {



        print("Left Down!!!");


        // The indicator appears only if right is already held when left goes down; pressing left
        // first and then right shows nothing.
        if (rightPressed == true)
        {

            Ow.SetActive(true);




        }



    }


    public void LeftUp()
    {


        print("Left Up!!!");

        // Releasing either button hides it.
        Ow.SetActive(false);



    }
    
}
