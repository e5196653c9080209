/*
 * Handles the black ball in two-player scenes. Before colours are set, a black potted on player
 * 1's shot is a loss and on player 2's shot a win. Afterwards it only sets the FIN phase. It then
 * plays the fall sound, sets calculPartie, and destroys the ball once the sound ends.
 */
using UnityEngine;

public class detruireNoire : MonoBehaviour {

	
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
					score.defaite = true;
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
				} else if (tourJoueur.joueur2 == true) {
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
					score.victoire = true;
				} else {
					
				}
			} else if (tourJoueur.premiereBouleJoue == true) {
				// Only the phase is written here, and no victoire or defaite flag is set.
				tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
			}
		}


		// This part sits outside the "trou" check, so it runs for any trigger the black enters.
		if (settings.bruitAct == true){  
			audio.volume = 1.0f;
		} else {
			audio.volume = 0.0f;
		}
		
		audio.clip = tombe;
		audio.Play ();
		if (audio.isPlaying == true){
			index = 1;
		}
		tourJoueur.calculPartie = true;
	}

	void Update(){
		if (index == 1 && audio.isPlaying == false) {
			Destroy(gameObject);
		}
	}
}
