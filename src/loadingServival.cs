using UnityEngine;

public class loadingServival : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
		// A paused game scene leaves timeScale at 0; without this reset the Invoke calls below
		// never fire.
		Time.timeScale =1f;
		Invoke("loadLevel",4f);
		
		Invoke("showinter",2f);
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
	}
	
	void loadLevel(){

		
		// A null loadlevel2 would reach this call; next() only opens this scene when it is not
		// null.
		Application.LoadLevel(levelslectionservival.loadlevel2);

	}

	void showinter(){

		
		
		
	}
	
}
