/*
 * When a Ball-tagged object first enters, disables its own BoxCollider and plays support_Up on
 * both door animators.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour {

	public Animator Door1;
	
	public Animator	Door2;
	


	void OnTriggerEnter(Collider col){
		
		if (col.gameObject.CompareTag ("Ball")) {

			gameObject.GetComponent<BoxCollider>().enabled = false;
			
			Door1.Play ("support_Up");
			
			Door2.Play ("support_Up");

	
		}
		
	}
}
