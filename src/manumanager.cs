/*
 * Handles the main menu: play shows the loading panel and loads LoadingScene, and exit opens a
 * confirm panel whose yes quits the application and whose no closes it.
 */
using UnityEngine;

public class manumanager : MonoBehaviour {

	public GameObject loading;

	public GameObject Exit_pannel;
	// Use this for initialization
	void Start () {

		AudioListener.volume=1;
	
	}
	
	// Update is called once per frame
	void Update (){
	
	}


	public void playgame(){

		loading.SetActive(true);


		Application.LoadLevel("LoadingScene");


	}



	public void exit(){



		Exit_pannel.SetActive(true);
	
	}

	public void yes(){

		Application.Quit();
	}

	public void no(){

		Exit_pannel.SetActive(false);

	}

	public void share(){
	
	}

	public void more(){
	
	}

}
