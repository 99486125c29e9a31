/*
 * A parking checkpoint the player must stay in. While the player is inside, a fill image grows.
 * Once it is full, the point hides itself, activates nextPoint, resets the bar and advances
 * ArrowLookAt.i.
 */
using UnityEngine;
using UnityEngine.UI;

public class parkingpractice : MonoBehaviour {
	
	public GameObject arrow;
	public GameObject nextPoint;
	public Image imageprocess;
	public static bool isEnter;
	public static bool isTrigger;
	
	public GameObject Player;

	public GameObject pimage;
	
	// Use this for initialization
	void Start () {
		
		isEnter = false;
		isTrigger = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (isEnter) {

			pimage.SetActive(true);

						  // Image clamps fillAmount to 0 to 1, so at 0.25 per second an empty bar
						  // reaches exactly 1 after 4 seconds; leaving drains it at the same rate.
						  imageprocess.fillAmount += 0.25f*Time.deltaTime;
		
						  if (imageprocess.fillAmount==1){
			              // This is scheduled every frame while the bar is full; isTrigger lets
			              // only the first call act.
			              Invoke("DisableObjects", 1f);				
												 }
						 }



		if (!isEnter) {
		
				  imageprocess.fillAmount -= 0.25f*Time.deltaTime;
							}

	}

	
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player") {
			
			isTrigger=true;
		
		    
			
			isEnter=true;
			
			
		}
		
		
	}
	void OnTriggerExit(){
		
		isTrigger = false;
		isEnter = false;

		pimage.SetActive(false);
		
		
	}
	
	public void DisableObjects() {
		if (isTrigger) {
			gameObject.SetActive (false);
			nextPoint.SetActive (true);
			
			pimage.SetActive(false);
			
			imageprocess.fillAmount =0;

			ArrowLookAt.i++;
			isTrigger = false;
		}
	}
	
	
}
