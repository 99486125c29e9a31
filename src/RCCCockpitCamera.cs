using UnityEngine;

//Cockpit View Camera.
public class RCCCockpitCamera : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
