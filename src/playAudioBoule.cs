/*
 * Plays this ball's sound when it hits another ball, if sound is enabled in settings. The volume
 * is 0.6 only if every velocity component exceeds 1 in magnitude, and 0.5 otherwise. For example,
 * a velocity of (3, 0, 2) gives 0.5 because y is 0.
 */
using UnityEngine;

public class playAudioBoule : MonoBehaviour {

	public AudioClip bouleuh;


	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision other){
			if (other.transform.tag == "blanche" ||
							other.transform.tag == "noire" ||
							other.transform.tag == "jaune" ||
							other.transform.tag == "rouge") {
					if (settings.bruitAct == true) {
							if(Mathf.Abs(rigidbody.velocity.z) > 1 &&
								Mathf.Abs(rigidbody.velocity.y) > 1 &&
								Mathf.Abs(rigidbody.velocity.x) > 1){
										audio.volume = 0.6f;
										audio.Play ();
							} else if(Mathf.Abs(rigidbody.velocity.z) < 1 &&
								Mathf.Abs(rigidbody.velocity.y) < 1 &&
								Mathf.Abs(rigidbody.velocity.x) < 1){
										audio.volume = 0.5f;
										audio.Play ();
							}else {
								audio.volume = 0.5f;
								audio.Play ();
							}
					}
			}
	}
}
