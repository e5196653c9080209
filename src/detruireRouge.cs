/*
 * Handles a red ball entering a hole in two-player scenes, using score.rouge and ScoreR. If no
 * coloured ball has been potted yet, red goes to the shooting player (value 1 or 2) and the other
 * colour to the opponent, and that player's turn flags are set. After that, the ball's owner is
 * compared with the shooter, only in the CHANGEMENT phase, to keep or pass the turn. The ball is
 * destroyed and ScoreR lowered once the fall sound ends.
 */
using UnityEngine;

public class detruireRouge : MonoBehaviour {

	
	public AudioClip tombe;
	

	int index;

	void Start(){
		if (Application.loadedLevelName == "joueur1VsIA") {
			Destroy(this);
		}
	}

	void OnTriggerEnter (Collider other){

		if (other.tag == "trou") {
			// The ball's velocity is cleared when it reaches the hole. The object stays in the
			// scene until Update destroys it.
			rigidbody.velocity = Vector3.zero;

			

			if (tourJoueur.premiereBouleJoue == false) {
				if (tourJoueur.joueur1 == true) {
					score.rouge = 1;
					score.jaune = 2;
					tourJoueur.premiereBouleJoue = true;
					tourJoueur.tourJoueur1 = true;
					tourJoueur.tourJoueur2 = false;
				} else if (tourJoueur.joueur2 == true) {
					score.rouge = 2;
					score.jaune = 1;
					tourJoueur.premiereBouleJoue = true;
					tourJoueur.tourJoueur2 = true;
					tourJoueur.tourJoueur1 = false;
				} else {
					
				}
				
			} else if (tourJoueur.premiereBouleJoue == true) {
				
				if (tourJoueur.joueur1 == true) {
					if (score.rouge == 1 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {

						if(tourJoueur.faute == false){
							tourJoueur.tourJoueur1 = true;
							tourJoueur.tourJoueur2 = false;
						}

					} else if (score.rouge == 2 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {
						
						tourJoueur.tourJoueur2 = true;
						tourJoueur.tourJoueur1 = false;

						tourJoueur.faute = true;
					}
				} else if (tourJoueur.joueur2 == true) {
					if (score.rouge == 1 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {
						
						tourJoueur.tourJoueur1 = true;
						tourJoueur.tourJoueur2 = false;

						tourJoueur.faute = true;
					} else if (score.rouge == 2 && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHANGEMENT) {

						// Own colour potted by player 2 keeps the turn only if no foul is already
						// flagged.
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
		if (index == 1 && audio.isPlaying == false) {
			Destroy(gameObject);
			// Runs once, in the frame the sound ends. ScoreR changes only here, not when the ball
			// enters the hole.
			score.ScoreR -= 1;
		}
	}
}
