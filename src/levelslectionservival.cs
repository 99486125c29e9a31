/*
 * Runs the survival level selection. Each lvl button unlocks its level when the saved
 * "servivalcompleted" count is high enough, records the level name in the static loadlevel2 and
 * moves the glow image onto that button's slot. next moves to the loadingServival scene only when
 * a name is set, and that scene loads loadlevel2. Start and back clear the name, so a choice from
 * an earlier visit is not carried over.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelslectionservival : MonoBehaviour {

	public GameObject loading;

	/// <summary>
	/// Static so it survives the change to the loading scene, which reads it.
	/// </summary>
	public static string loadlevel2;




	//  buttons gameobject

	public GameObject btn2;

	public GameObject btn3;

	public GameObject btn4;

	public GameObject btn5;

	public GameObject btn6;

	public GameObject btn7;

	public GameObject btn8;

	// gloe

	public Image glow;

	// 2 images lock and unlock

	public GameObject lockbtn;

	public GameObject unlokbtn;

	// positions of 1 to 8

	private Vector3 defpos = new Vector3(-898f,0,0);

	/// <summary>
	/// Local positions of the eight slots under the glow, spaced about 135 units apart on x.
	/// </summary>
	private Vector3 btn1pos = new Vector3(-468f,.9999948f,0);

	private Vector3 btn2pos = new Vector3(-333f,-1.000005f,0);

	private Vector3 btn3pos = new Vector3(-198f,-1.000005f,0);

	private Vector3 btn4pos= new Vector3(-61.99997f,-1.000005f,0);

	private Vector3 btn5pos = new Vector3(73.00003f,-1.000005f,0);

	private Vector3 btn6pos = new Vector3(208f,-1.000005f,0);

	private Vector3 btn7pos = new Vector3(343f,-1.000005f,0);

	private Vector3 btn8pos = new Vector3(478.9998f,-1.000005f,0);

	// Use this for initialization
	void Start () {
	
		loadlevel2=null;
		AudioListener.volume=1;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape)) {
		
			back();
		}
	}

	// loadscene function

	public void lvl9(){
	
			// Level9 has no unlock check.
			loadlevel2 = "Level9";
            
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);


			glow.GetComponent<RectTransform>().localPosition = btn1pos;

	}


	// load scen functin 2
	public void lvl10(){
		print(PlayerPrefs.GetInt("servivalcompleted"));
		// Thresholds run from 16 for Level10 up to 22 for Level16, one step per level. For
		// example, a count of 18 unlocks Level10 to Level12 but not Level13.
		if (PlayerPrefs.GetInt("servivalcompleted")>=16) {
		
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);

			loadlevel2 = "Level10";

		}

		else
			
		{
			// A locked pick only swaps the lock images and leaves loadlevel2 as it was.
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
            
		}


		// The glow moves whether or not the level is unlocked.
		glow.GetComponent<RectTransform>().localPosition = btn2pos;
	}



	public void lvl11(){
	
		print(PlayerPrefs.GetInt("servivalcompleted"));
		if (PlayerPrefs.GetInt("servivalcompleted")>=17) {


			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);

			loadlevel2 = "Level11";

		}

		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}


		 glow.GetComponent<RectTransform>().localPosition = btn3pos;
	}


	public void lvl12(){
	
		if (PlayerPrefs.GetInt("servivalcompleted")>=18) {

			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            
			loadlevel2 = "Level12";
		}
		
		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}


		glow.GetComponent<RectTransform>().localPosition = btn4pos;
	}



	public void lvl13(){
	
		print(PlayerPrefs.GetInt("servivalcompleted"));
		if (PlayerPrefs.GetInt("servivalcompleted")>=19) {
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel2 = "Level13";
		}
		
		
		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}

			glow.GetComponent<RectTransform>().localPosition = btn5pos;
	}


	public void lvl14(){
	
		print(PlayerPrefs.GetInt("servivalcompleted"));
		if (PlayerPrefs.GetInt("servivalcompleted")>=20) {
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
			loadlevel2 = "Level14";
		}
		
		
		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}

			glow.GetComponent<RectTransform>().localPosition = btn6pos;

	}


	public void lvl15()
	{
		if (PlayerPrefs.GetInt("servivalcompleted")>=21) {
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
			loadlevel2 = "Level15";
		}
		
		
		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}


		
			glow.GetComponent<RectTransform>().localPosition = btn7pos;
	}



	public void lvl16(){
	
		print(PlayerPrefs.GetInt("servivalcompleted"));
		if (PlayerPrefs.GetInt("servivalcompleted")>=22) {
			lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
			loadlevel2 = "Level16";
		}
		
		
		else
			
		{
			lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
		}


			glow.GetComponent<RectTransform>().localPosition = btn8pos;
		
	}





   public void home()
	{
		Application.LoadLevel("main");
		AudioListener.volume=1;
	}

	public void next(){

		// Nothing loads until a level has been picked.
		if (loadlevel2!=null) {

			lodscean();
				}

		}

	/// <summary>
	/// Escape also comes here.
	/// </summary>
	public void back(){
	
			Application.LoadLevel("Modes");
			loadlevel2=null;
	}

	public void lodscean(){


		// The loading scene loads the level named in loadlevel2.
		Application.LoadLevel("loadingServival");
	}
}
