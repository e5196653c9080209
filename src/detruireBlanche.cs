/*
 * Handles the cue ball entering a hole in two-player scenes. It stops the ball and sets
 * tourJoueur.dragging so the ball can be placed again. Once colours are set, it also passes the
 * turn to the other player and flags a foul. It then plays the fall sound and destroys the ball
 * when the sound ends.
 */
using UnityEngine;

public class detruireBlanche : MonoBehaviour {

	public AudioClip tombe;

	
	int index;


	void Start(){
		if (Application.loadedLevelName == "joueur1VsIA") {
			// Destroy(this) removes only this component, not the ball.
			Destroy(this);
		}
	}


	
	void OnTriggerEnter (Collider other){

		if (other.tag == "trou") {

			rigidbody.velocity = Vector3.zero;

			// Before colours are chosen, potting the white only allows placing it again, and the
			// turn is not changed.
			if (tourJoueur.premiereBouleJoue == false) {
								if (tourJoueur.joueur1 == true) {
										tourJoueur.dragging = true;
								} else if (tourJoueur.joueur2 == true) {
										tourJoueur.dragging = true;
								} else {

								}
			} else if (tourJoueur.premiereBouleJoue == true) {
					if (tourJoueur.joueur1 == true && tourJoueur.phaseActuel != tourJoueur.PhasesTour.FIN) {
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR2;
					tourJoueur.dragging = true;
					tourJoueur.faute = true;
					} else if (tourJoueur.joueur2 == true && tourJoueur.phaseActuel != tourJoueur.PhasesTour.FIN) {
							tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR1;
							tourJoueur.dragging = true;
							tourJoueur.faute = true;
					} else {

					}
			}
			
			if (settings.bruitAct == true) {
				audio.volume = 1.0f;
			} else {
				audio.volume = 0.0f;
			}
			
			audio.clip = tombe;
			audio.Play ();
			// index becomes 1 only if playback started. With bruitAct off the clip still plays at
			// volume 0, so the ball is still destroyed only after the clip's length.
			if (audio.isPlaying == true) {
				index = 1;
			}
		}
		
	}
	void Update(){
		if (index == 1 && audio.isPlaying == false) {
			Destroy(gameObject);
		}
	}
}
