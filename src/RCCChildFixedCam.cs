using UnityEngine;

//RCC Child Fix Camera for individual Chasis Camera.
public class RCCChildFixedCam : MonoBehaviour {

	/// <summary>
	/// Hidden in the Inspector, so it must be assigned from script.
	/// </summary>
	[HideInInspector]
	public Transform player;		
	
	void Update () {
		transform.LookAt(player);								//Look At the Target.
	}
	
}
