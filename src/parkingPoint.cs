/*
 * A checkpoint in a chain. When the player enters, it waits half a second; if the player is still
 * inside, it hides itself, activates nextPoint and advances ArrowLookAt.i.
 */
using UnityEngine;

public class parkingPoint : MonoBehaviour {

	public GameObject arrow;
	public GameObject nextPoint;
	/// <summary>
	/// These static flags are shared by every point and reset by each point's Start. Leaving any
	/// trigger clears them, which cancels a pending DisableObjects.
	/// </summary>
	public static bool isEnter;
	public static bool isTrigger;

	public GameObject Player;

	// Use this for initialization
	void Start () {

		isEnter = false;
		isTrigger = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		



	}
	
	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "Player") {

				isTrigger=true;

				Invoke ("DisableObjects", 0.5f);

			isEnter=true;
			
				}

	
	}
	void OnTriggerExit(){
	
		isTrigger = false;
		isEnter = false;

		
			}

	public void DisableObjects() {
		if (isTrigger) {
			gameObject.SetActive (false);
			nextPoint.SetActive (true);

			ArrowLookAt.i++;
			isTrigger = false;
		}
	}


}
