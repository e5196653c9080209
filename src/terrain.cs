/*
 * Destroys each ball entering this trigger. Red or yellow lowers that side's count and marks a
 * foul, and the white ball marks a foul and enables dragging.
 */
using UnityEngine;

public class terrain : MonoBehaviour {
	
	void OnTriggerEnter(Collider other){
	if(other.gameObject.tag == "rouge"){
		Destroy(other.gameObject);
		score.ScoreR --;
		tourJoueur.faute = true;
		}
		if(other.gameObject.tag == "jaune"){
			Destroy(other.gameObject);
			score.ScoreJ --;
			tourJoueur.faute = true;
		}
		if(other.gameObject.tag == "blanche"){
			Destroy(other.gameObject);
			tourJoueur.faute = true;
			tourJoueur.dragging = true;
		}
		// The black ball ends the game: during player one's turn it sets defaite, and during
		// player two's turn it sets victoire.
		if(other.gameObject.tag == "noire"){
			Destroy(other.gameObject);
			tourJoueur.phaseActuel = tourJoueur.PhasesTour.FIN;
			if(tourJoueur.tourJoueur1){
				score.defaite = true;
			}else if(tourJoueur.joueur2){
				score.victoire = true;
			}
		}
	}
}
