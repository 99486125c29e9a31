/*
 * Runs the car selection screen, where the main camera glides between car objects. It shows prices
 * for cars not yet owned, buys them with saved cash and hands the chosen index to the next scene.
 * Ownership and cash live in PlayerPrefs under "car" plus an index and under "cash". ArrowNext and
 * ArrowPrevious move activeObjectIdx and show the price and buy button for a locked car, and buy
 * reads the price back out of priceTxt. Next stores SelectedCar, which invokeCar reads in the
 * level. The reward video and cross buttons only swap panels and call AdsManager.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class PanCamera : MonoBehaviour {



    public GameObject Video_btn;
    public static bool vdo = false;
	
    public GameObject[] objects;

	private GameObject activeObject;

	/// <summary>
	/// Index into objects of the car in view; its "car" key decides whether the price and buy
	/// button show.
	/// </summary>
	public int activeObjectIdx=0;

    private Camera mainCamera;


    public Text priceTxt;

    public GameObject BuyBtn;

    public GameObject btnNext;
	
	public Text currentCash;


    public GameObject priceTag;

    public GameObject notificationPanel;

    public GameObject videoPanalLoading;
    public GameObject videoPanalLoadingFail;

    public GameObject StoreBtns;

    private Boolean selectScreen = true;
	public Vector3 cameraOffset = new Vector3 (0f, 10f, 0f);

    int carPrice;



    public AudioClip btnsound;

    public static PanCamera instance = null;
	
	void Awake () {

        // Keeps the first instance as the static reference; later instances leave it unchanged.
        if (instance == null)
        {
            instance = this;
        }

		for(int i=0; i<objects.Length; i++){
			objects[i]=objects[i].gameObject;
		}
		
        mainCamera = Camera.main;
        
        // Car 0 is always marked owned, so the first car never shows a price.
        PlayerPrefs.SetInt ("car0", 1);

    }
	
    // Use this for initialization
    void Start() {

        vdo = false;
        AudioListener.volume = 1;
        AdsManager.Instance.showBanner();
        AdsManager.Instance.hideBannerLarge();
   

    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (PlayerPrefs.GetString("SoundStatus") == "ON")
            {

                GetComponent<AudioSource>().PlayOneShot(btnsound);

            }

            Application.LoadLevel("main");
        }

        // Refreshed every frame so a purchase shows at once.
        currentCash.text = PlayerPrefs.GetInt ("cash").ToString ();

        if (selectScreen) { //overide the camera only if player is in selection screen
			// Each frame covers a deltaTime*5 share of the way toward a point 5 units behind the
			// active car along the camera's forward, plus cameraOffset. At 60 fps that is about 8%
			// of the remaining gap, which gives an eased glide.
			mainCamera.transform.position = Vector3.Lerp (mainCamera.transform.position, objects [activeObjectIdx].transform.position + -mainCamera.transform.forward * 5f + cameraOffset, Time.deltaTime * 5f);
			
		}
    }

    // camera Next button
    public void ArrowNext()
    {

        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {

            GetComponent<AudioSource>().PlayOneShot(btnsound);

        }

        // Advances first, then shows a price when the new index's key is not 1; for example, an
        // unowned index 2 shows 32000. Past the last car it wraps to 0 and hides the price and buy
        // button, since car 0 is owned.
        activeObjectIdx++;

        if (PlayerPrefs.GetInt("car" + activeObjectIdx) != 1)
        {
            priceTag.SetActive(true);
            BuyBtn.SetActive(true);
            if (activeObjectIdx == 0)
            {
                priceTxt.text = "0";
            }
            else if (activeObjectIdx == 1)
            {
                priceTxt.text = " 9000";
            } 
			
			else if (activeObjectIdx == 2)
            {
                priceTxt.text = "32000";
            } 
			
			else if (activeObjectIdx == 3)
            {
                priceTxt.text = "78000";
            } 
			
			else if (activeObjectIdx == 4)
            {
                priceTxt.text = "112000";
            } 

        }
        else {
            BuyBtn.SetActive(false);
            priceTag.SetActive(false);
        }

        if (activeObjectIdx >= objects.Length)
        {

            activeObjectIdx = 0;

            BuyBtn.SetActive(false);

            priceTag.SetActive(false);

        }
       
       



    }
	
	public void ArrowPrevious(){
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}

        print("Index without Increment = " + activeObjectIdx);
		activeObjectIdx--;
		
		// Wraps from the first car to the last before the ownership check, so the price shown
		// matches the car shown.
		if (activeObjectIdx == -1) {
			
			activeObjectIdx=objects.Length-1;	
	
		}


        if (PlayerPrefs.GetInt("car" + activeObjectIdx) != 1)
        {
            BuyBtn.SetActive(true);
            priceTag.SetActive(true);

            if (activeObjectIdx == 0)
            {
                priceTxt.text = "0";
				
				print("Index = " + activeObjectIdx);
            } 
			
			
			else if (activeObjectIdx == 1)
            {
                priceTxt.text = "9000";
				
				print("Index = " + activeObjectIdx);
            } 
			
			else if (activeObjectIdx == 2)
            {
                priceTxt.text = "32000";
                 
				 print("Index = " + activeObjectIdx);
            } 
			
			else if (activeObjectIdx == 3)
            {
                priceTxt.text = "78000";
				
				 print("Index = " + activeObjectIdx);
            } 

			
			else if (activeObjectIdx == 4)
            {
                priceTxt.text = "112000";
				
				 print("Index = " + activeObjectIdx);
            } 
        }
        else
        {
            BuyBtn.SetActive(false);
            priceTag.SetActive(false);
        }
       
        if (activeObjectIdx < 0) {
			
			activeObjectIdx = objects.Length-1;
			
		}

    }

    public void buy()
    {
        // The price comes from the label, not from a table; int.Parse accepts the leading space in
        // " 9000".
        carPrice = int.Parse(priceTxt.text);
        Debug.Log("RemainingCash" + PlayerPrefs.GetInt("cash"));
        // Example: with cash 40000 and price 32000, the car's key becomes 1 and 8000 is left. With
        // less cash, the notification appears and the store buttons hide.
        if (PlayerPrefs.GetInt("cash") >= carPrice)
        {
            PlayerPrefs.SetInt("car" + activeObjectIdx, 1);
            priceTxt.text = "0";
            BuyBtn.SetActive(false);
            btnNext.SetActive(true);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - carPrice);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            priceTag.SetActive(false);

        }
        else {
            notificationPanel.SetActive(true);
            StoreBtns.SetActive(false);

        }

    }
	

	
	public void Next() {

		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}


		// SelectedCar is saved on every press, but the scene changes only once the buy button is
		// hidden, meaning the car in view is owned.
		PlayerPrefs.SetInt ("SelectedCar", activeObjectIdx);
		
		
		
		if (BuyBtn.activeSelf == false) {
			
			Application.LoadLevel ("level_selection");
			
		}
		
	}
	
	public void Back() {
		if (PlayerPrefs.GetString("SoundStatus") == "ON") {
			
			GetComponent<AudioSource> ().PlayOneShot (btnsound);
		}
		Application.LoadLevel ("main");
		
	}

    public void RewardVideo() {
        // Shows the loading panel while AdsManager plays the rewarded video.
        videoPanalLoading.SetActive(true);
        notificationPanel.SetActive(false);
       AdsManager.Instance.ShowRewardedUnityADS();

    }
    /// <summary>
    /// CrossBtn1, CrossBtn2 and CrossNotifi each close a fail, loading or notification panel and
    /// restore what it hid.
    /// </summary>
    public void CrossBtn1() {
        videoPanalLoadingFail.SetActive(false);
        StoreBtns.SetActive(true);
    }
    public void CrossBtn2()
    {
        videoPanalLoading.SetActive(false);
        notificationPanel.SetActive(true);
    }
    
        public void CrossNotifi()
    {
        StoreBtns.SetActive(true);
        notificationPanel.SetActive(false);
        videoPanalLoadingFail.SetActive(false);
    }
   
}
