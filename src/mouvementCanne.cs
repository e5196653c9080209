/*
 * Puts the cue on the cue ball, turned to MouseOrbitBillard.xX minus 180 degrees, when
 * mouvementCanne is set and no placement is in progress. Otherwise it keeps the cue at the fixed
 * point (100, 100, 100).
 */
using UnityEngine;

public class mouvementCanne : MonoBehaviour {

	private bool canneInPlace;
	
	GameObject boule;

	// Use this for initialization
	void Start () {
		boule = GameObject.Find ("bouleBlanche");
		transform.position = new Vector3 (100, 100, 100);
	}
	
	// Update is called once per frame
	void Update () {
			if (boule == null) {
					// Find returns null while no object is named bouleBlanche, so the search
					// repeats every frame until one exists.
					boule = GameObject.Find ("bouleBlanche");
			}
		// In joueur1VsIA the flags are tourJoueurIA's; MouseOrbitBillardIA turns the same xX.
		bool ia = Application.loadedLevelName == "joueur1VsIA";
		if ((ia ? tourJoueurIA.mouvementCanne : tourJoueur.mouvementCanne) == true && (ia ? tourJoueurIA.dragging : tourJoueur.dragging) == false) {
			canneInPlace = true;
		} else {
			canneInPlace = false;
		}
		
		// If the cue should be placed but no ball is found, neither branch runs, and the cue keeps
		// its last position.
		if (canneInPlace == true && boule != null) {
			float yBoule = boule.transform.position.y;
			float zBoule = boule.transform.position.z;
			transform.position =  new Vector3 (boule.transform.position.x, yBoule, zBoule);
			transform.eulerAngles = new Vector3(0.0f, MouseOrbitBillard.xX - 180, 0.0f);
		} else if(canneInPlace == false){
			transform.position = new Vector3 (100, 100, 100);
		}
	}
}
