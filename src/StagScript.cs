/*
 * Kills an animal when the player hits it. On a collision with a Player-tagged object it plays the
 * death animation and spawns blood parented to itself. One second later it destroys itself, and
 * the blood child with it.
 */
using UnityEngine;

public class StagScript : MonoBehaviour {
    public GameObject bloodimage;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter (Collision other){
        
            
            if (other.gameObject.tag == "Player")
            {
            
            
			GetComponent<Animation>().Play("death");
			
			ShowBlood();
			Invoke("deathanimition",1f);
			}
			
		}
	void ShowBlood() {
			
		GameObject blood=Instantiate(bloodimage,transform.position,Quaternion.identity);

		blood.transform.SetParent(gameObject.transform);
			
		}
	void deathanimition() {
	
	 Destroy(gameObject);
	
	}
}
