using UnityEngine;

/// <summary>
/// Moves the object forward along its own z axis at speed units per second, independent of frame
/// rate.
/// </summary>
public class move : MonoBehaviour {

	public float speed = 5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Translate(0,0,speed*Time.deltaTime);

	}
}
