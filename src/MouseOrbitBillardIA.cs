/*
 * The orbit view of joueur1VsIA: as MouseOrbitBillard, with tourJoueurIA's flags. While
 * mouvCamOrdi is set (the computer's turn) the yaw looks from the cue ball to
 * tourJoueurIA.IAtarget, and the player's drag does nothing.
 */
using UnityEngine;

public class MouseOrbitBillardIA : MouseOrbitBillard {

	public static bool mouvCamOrdi;

	void Awake () {
		mouvCamOrdi = false;
	}

	protected override bool placement () {
		return tourJoueurIA.dragging;
	}

	protected override void tourner () {
		if (!mouvCamOrdi) {
			tournerSouris (tourJoueurIA.mouvementBoule);
		} else if (tourJoueurIA.IAtarget != null && boule != null) {
			Vector3 visee = tourJoueurIA.IAtarget.transform.position - boule.transform.position;
			xX = Mathf.Atan2 (visee.x, visee.z) * Mathf.Rad2Deg;
		}
	}
}
