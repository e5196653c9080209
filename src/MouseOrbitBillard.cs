/*
 * Keeps the main camera at distance from the cue ball ("bouleBlanche"), turned by the yaw xX (in
 * degrees) and a fixed downward pitch, looking at it. It takes its place at start, then follows
 * the ball except while the ball is being placed. A horizontal mouse drag turns xX while
 * tourJoueur.mouvementBoule is set. The shot goes along "Cam", which copies this yaw.
 */
using UnityEngine;

public class MouseOrbitBillard : MonoBehaviour {

	public static float xX = 90.0f;
	public static float distance = 8.0f;
	public float inclinaison = 20.0f;
	public float vitesse = 5.0f;

	protected GameObject boule;

	void Start () {
		xX = 90.0f;
		placer ();
	}

	void LateUpdate () {
		tourner ();
		if (!placement ()) {
			placer ();
		}
	}

	protected virtual bool placement () {
		return tourJoueur.dragging;
	}

	protected virtual void tourner () {
		tournerSouris (tourJoueur.mouvementBoule);
	}

	protected void tournerSouris (bool vueLibre) {
		if (vueLibre && Input.GetMouseButton (0)) {
			xX += Input.GetAxis ("Mouse X") * vitesse;
		}
	}

	void placer () {
		if (boule == null) {
			boule = GameObject.Find ("bouleBlanche");
		}
		if (boule != null) {
			transform.eulerAngles = new Vector3 (inclinaison, xX, 0.0f);
			transform.position = boule.transform.position - transform.forward * distance;
		}
	}
}
