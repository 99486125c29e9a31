/*
 * Tracks whether anything is inside this object's trigger. It shows Ow only when the left button
 * goes down while the right is held, and hides it when either is released.
 */
using UnityEngine;
using UnityEngine.UI;

public class limo : MonoBehaviour {
	public Image bar;
	
	
	public bool isTriggered;
	
	
	public GameObject Ow;

	public bool rightPressed;
	
	// Use this for initialization
	void Start () {

		isTriggered = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		
		
		
	}
	void OnTriggerEnter(Collider other){
		
		
		
		isTriggered = true;
		
		
		
	}
	void OnTriggerExit(){
		
		
		isTriggered=false;
		
		
	}
	
	
	
	public void RightDown() {


		rightPressed = true;

	}
	
	public void RightUp() {
		
		
		
		rightPressed = false;

		Ow.SetActive(false);
		

		
	}
	








	public void LeftDown(){



		if (rightPressed) {
			Ow.SetActive(true);
				}
				
		
	
	}
	
	public void LeftUp() {
		
		Ow.SetActive(false);
		
		
		
	}
}
