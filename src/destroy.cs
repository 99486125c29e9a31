/*
 * Checks each collider entering this trigger for the "cube1" tag and takes no action.
 */
using UnityEngine;

public class destroy : MonoBehaviour {

    void OnTriggerEnter(Collider other){
		if (other.gameObject.tag=="cube1") 
		{
				
			}
		}

}
