/*
 * The one-player counterpart of dragBouleBlanche: the same drag, while tourJoueurIA.dragging is
 * set. It removes itself in joueur1Vsjoueur2.
 */
using UnityEngine;

public class dragBouleBlancheIA : dragBouleBlanche {

	void Start(){
		if (Application.loadedLevelName == "joueur1Vsjoueur2") {
			Destroy(this);
		}
	}

	protected override bool placement(){
		return tourJoueurIA.dragging;
	}
}
