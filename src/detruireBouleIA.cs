/*
 * The one-player counterpart of detruireRouge, detruireJaune, detruireBlanche and detruireNoire:
 * does in joueur1VsIA, for this ball's tag, what they do in joueur1Vsjoueur2, with the computer
 * as the second player (1 is the player, 2 the computer, in scoreIA.rouge and scoreIA.jaune). It
 * plays the fall sound, destroys the ball when the sound ends and then counts its colour down. It
 * removes itself in joueur1Vsjoueur2.
 */
using UnityEngine;

public class detruireBouleIA : MonoBehaviour {

	public AudioClip tombe;

	int index;

	void Start(){
		if (Application.loadedLevelName == "joueur1Vsjoueur2") {
			Destroy(this);
		}
	}

	void OnTriggerEnter (Collider other){
		// As in detruireNoire, the black plays its sound for any trigger it enters.
		if (other.tag != "trou" && tag != "noire") {
			return;
		}
		if (other.tag == "trou") {
			rigidbody.velocity = Vector3.zero;
			int tireur = tourJoueurIA.joueur1 ? 1 : (tourJoueurIA.ordinateur ? 2 : 0);
			if (tireur == 0) {

			} else if (tag == "blanche") {
				blanche (tireur);
			} else if (tag == "noire") {
				noire (tireur);
			} else {
				couleur (tireur, tag == "rouge");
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
		if (tag == "noire") {
			tourJoueurIA.calculPartie = true;
		}
	}

	void couleur (int tireur, bool rouge){
		if (tourJoueurIA.premiereBouleJoue == false) {
			// The first coloured ball potted goes to the shooter, who keeps the turn.
			scoreIA.rouge = rouge ? tireur : 3 - tireur;
			scoreIA.jaune = 3 - scoreIA.rouge;
			tourJoueurIA.premiereBouleJoue = true;
			donnerTour (tireur);
		} else if (tourJoueurIA.phaseActuel == tourJoueurIA.PhasesTour.CHANGEMENT) {
			int proprietaire = rouge ? scoreIA.rouge : scoreIA.jaune;
			if (proprietaire == tireur && tourJoueurIA.faute == false) {
				donnerTour (tireur);
			} else if (proprietaire == 3 - tireur) {
				donnerTour (proprietaire);
				tourJoueurIA.faute = true;
			}
		}
	}

	void blanche (int tireur){
		if (tourJoueurIA.premiereBouleJoue == false) {
			tourJoueurIA.dragging = true;
		} else if (tourJoueurIA.phaseActuel != tourJoueurIA.PhasesTour.FIN) {
			tourJoueurIA.phaseActuel = tireur == 1 ? tourJoueurIA.PhasesTour.CHOIXORDI : tourJoueurIA.PhasesTour.CHOIXJOUEUR1;
			tourJoueurIA.dragging = true;
			tourJoueurIA.faute = true;
		}
	}

	void noire (int tireur){
		// Before colours are given, the black potted by the player loses and by the computer wins.
		if (tourJoueurIA.premiereBouleJoue == false) {
			if (tireur == 1) {
				scoreIA.defaite = true;
			} else {
				scoreIA.victoire = true;
			}
		}
		tourJoueurIA.phaseActuel = tourJoueurIA.PhasesTour.FIN;
	}

	void donnerTour (int joueur){
		tourJoueurIA.tourJoueur1 = joueur == 1;
		tourJoueurIA.tourOrdinateur = joueur == 2;
	}

	void Update(){
		if (index == 1 && audio.isPlaying == false) {
			Destroy(gameObject);
			if (tag == "rouge") {
				scoreIA.ScoreR -= 1;
			} else if (tag == "jaune") {
				scoreIA.ScoreJ -= 1;
			}
		}
	}
}
