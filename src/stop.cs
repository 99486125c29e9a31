using UnityEngine;

/// <summary>
/// Removes any "pas"-tagged object that enters this trigger.
/// </summary>
public class stop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
	
		if(other.gameObject.tag=="pas")
		{
				
				Destroy(other.gameObject);

			}
		}
}
