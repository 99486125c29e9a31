using UnityEngine;

public class soundController : MonoBehaviour {
	


	// Use this for initialization
	void Awake () {
		// Only acts on objects that have an AudioSource. A setting other than "ON" or "OFF" keeps
		// the Inspector volume.
		if (GetComponent<AudioSource> ()) {
			if (PlayerPrefs.GetString ("SoundStatus") == "ON") {
				GetComponent<AudioSource>().volume = 1;
			} else if (PlayerPrefs.GetString ("SoundStatus") == "OFF") {
				GetComponent<AudioSource>().volume = 0;
			}
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
