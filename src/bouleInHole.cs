/*
 * Reacts to a ball entering this trigger by destroying it, then reads the shared tourJoueur phase
 * and premiereBouleJoue flag to decide what the pocket means. Before colours are set, the first
 * red or yellow potted gives that colour to the player whose phase it is, by writing 1 or 2 into
 * score.rouge and score.jaune. After that, potting a colour keeps the phase on its owner. The
 * white sets dragging, and after colours are set it also sets changerJoueur. The black ends the
 * game. ScoreR and ScoreJ drop by one for each ball of their colour.
 */
using UnityEngine;

public class bouleInHole : MonoBehaviour {
	

	//Ce script décompte les boules dans les trous


	
	void OnTriggerEnter(Collider other) {
		
		// Destroy takes effect at the end of the frame, so other.gameObject and its tag can still
		// be read by the checks below.
		Destroy (other.gameObject);
		
		// Colour choice while player 1 shoots: the colour potted gets the value 1 (player 1), and
		// the other colour gets 2.
		if (tourJoueur.premiereBouleJoue == false && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR1) {
			if (other.gameObject.tag == "rouge") {
				score.ScoreR -= 1;
				score.rouge = 1;
				score.jaune = 2;
				tourJoueur.premiereBouleJoue = true;
			}
			if (other.gameObject.tag == "jaune") {
				score.ScoreJ -= 1;
				score.rouge = 2;
				score.jaune = 1;
				tourJoueur.premiereBouleJoue = true;
			}
			if (other.gameObject.tag == "blanche") {
				tourJoueur.dragging = true;
			}
			
			if (other.gameObject.tag == "noire") {
				tourJoueur.premiereBouleJoue = true;
				Destroy (other.gameObject);
				tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
				score.defaite = true;
			}
		} 
		else if (tourJoueur.premiereBouleJoue == false && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR2) {
			if (other.gameObject.tag == "rouge") {
				Destroy (other.gameObject);
				score.ScoreR -= 1;
				score.rouge = 2;
				score.jaune = 1;
				tourJoueur.premiereBouleJoue = true;
			}
			if (other.gameObject.tag == "jaune") {
				Destroy (other.gameObject);
				score.ScoreJ -= 1;
				score.rouge = 1;
				score.jaune = 2;
				tourJoueur.premiereBouleJoue = true;
			}
			if (other.gameObject.tag == "blanche") {
				Destroy (other.gameObject);
				tourJoueur.dragging = true;
			}
			
			if (other.gameObject.tag == "noire") {
				tourJoueur.premiereBouleJoue = true;
				Destroy (other.gameObject);
				tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
				// In player 2's phase the black sets score.victoire, while in player 1's phase it
				// sets score.defaite.
				score.victoire = true;
			}
		}
		else if(tourJoueur.premiereBouleJoue == true && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR1){
			if (other.gameObject.tag == "rouge"){
				Destroy (other.gameObject);
				score.ScoreR -= 1;
				
				if(score.rouge == 1){
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR1;
				}
			}
			
			if (other.gameObject.tag == "jaune"){
				Destroy (other.gameObject);
				score.ScoreJ -= 1;

				
				if (score.jaune == 1){
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR1;
				}
			}
			
			if (other.gameObject.tag == "blanche" ){
				tourJoueur.dragging = true;
				tourJoueur.changerJoueur = true;
			}
			
			if (other.gameObject.tag == "noire" ){
				Destroy (other.gameObject);
				tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
				score.defaite = true;
			}
			
		}
		else if(tourJoueur.premiereBouleJoue == true && tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR2){
			if (other.gameObject.tag == "rouge"){
				Destroy (other.gameObject);
				
				score.ScoreR -= 1;

				if (score.rouge == 2){
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR2;
				}
			}
			
			if (other.gameObject.tag == "jaune"){
				Destroy (other.gameObject);
				score.ScoreJ -= 1;

				if (score.jaune == 2){
					tourJoueur.phaseActuel = tourJoueur.PhasesTour.CHOIXJOUEUR2;
				}
			}

			if (other.gameObject.tag == "blanche" ){
				tourJoueur.dragging = true;
				tourJoueur.changerJoueur = true;
			}
			
			if (other.gameObject.tag == "noire" ){
				Destroy (other.gameObject);
				tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
				score.victoire = true;
			}
		}
    }
  		
	void OnGUI()
	{

		

	}
}
