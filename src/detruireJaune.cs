/*
 * Handles a yellow ball entering a hole in two-player scenes. If no coloured ball has been potted
 * yet, yellow goes to whichever of joueur1 or joueur2 is set, and it becomes that player's turn.
 * Later, in the CHANGEMENT phase, potting one's own colour keeps the turn unless a foul is already
 * flagged. Potting the opponent's colour hands the turn over and flags a foul. ScoreJ drops only
 * when the fall sound has ended and the ball is destroyed.
 */
using UnityEngine;

public class detruireJaune : MonoBehaviour {

	
	public AudioClip tombe;


	int index;
	
	void Start(){
		if (Application.loadedLevelName == "joueur1VsIA") {
			Destroy(this);
		}
	}

	void OnTriggerEnter (Collider other){

		if (other.tag == "trou") {
			rigidbody.velocity = Vector3.zero;
			
			if (tourJoueur.premiereBouleJoue == false) {
				if (tourJoueur.joueur1 == true) {
					score.jaune = 1;
					score.rouge = 2;
					tourJoueur.premiereBouleJoue = true;
					tourJoueur.tourJoueur1 = true;
					tourJoueur.tourJoueur2 = false;
				} else if (tourJoueur.joueur2 == true) {
					score.jaune = 2;
					score.rouge = 1;
					tourJoueur.premiereBouleJoue = true;
					tourJoueur.tourJoueur2 = true;
					tourJoueur.tourJoueur1 = false;
				} else {
					
				}
				
			} else if (tourJoueur.premiereBouleJoue == true) {

				if (tourJoueur.joueur1 == true) {
					// score.jaune == 1 means yellow belongs to player 1. Outside CHANGEMENT
					// nothing but the sound happens.
					if (score.jaune == 1 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {

						// An earlier foul flag wins, so the turn is left as it is.
						if(tourJoueur.faute == false){
							tourJoueur.tourJoueur1 = true;
							tourJoueur.tourJoueur2 = false;
						}
					} else if (score.jaune == 2 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {
						
						tourJoueur.tourJoueur2 = true;
						tourJoueur.tourJoueur1 = false;

						tourJoueur.faute = true;
					}
				} else if (tourJoueur.joueur2 == true) {
					// Player 2 potting yellow owned by player 1 gives the turn to player 1 and
					// sets faute.
					if (score.jaune == 1 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {
						
						tourJoueur.tourJoueur1 = true;
						tourJoueur.tourJoueur2 = false;

						tourJoueur.faute = true;
					} else if (score.jaune == 2 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {

					if(tourJoueur.faute == false){
						tourJoueur.tourJoueur2 = true;
						tourJoueur.tourJoueur1 = false;
					}
					}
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
			if (audio.isPlaying == true) {
				index = 1;
			}
		}
	}
	void Update(){
		// The ball is destroyed and ScoreJ lowered in the frame the sound stops. This happens
		// once, because a destroyed object gets no further Update calls.
		if (index == 1 && audio.isPlaying == false) {
			Destroy(gameObject);
			score.ScoreJ -= 1;
		}
	}
}
