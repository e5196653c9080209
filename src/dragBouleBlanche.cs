/*
 * Lets the player drag the cue ball with the mouse while tourJoueur.dragging is set, in two-player
 * scenes only. Pressing on the ball records its distance from the main camera. Each frame, the
 * mouse ray is sampled at that distance, the height is fixed at 4.39, and x and z are clamped to
 * the bounds below. Releasing the mouse ends the drag.
 */
using UnityEngine;

public class dragBouleBlanche : MonoBehaviour {
	private float distance;
	private bool dragEnCours;
	
	//pour avoir les informations de position du main
	private float Zmax = 5.72f;
	private float Zmin = -5.72f;
	private float Xmax = -7.68f;
	private float Xmin = -13.35f; 

	void Start(){
		if (Application.loadedLevelName == "joueur1VsIA") {
			Destroy(this);
		}
	}


	void OnMouseDown()
	{
		// Keeping the distance taken at the press makes the ball follow the cursor at a fixed
		// depth along the ray.
		distance = Vector3.Distance(transform.position, Camera.main.transform.position);		
		dragEnCours = true;
	}
	
	
	void OnMouseUp()
	{
		dragEnCours = false;
	}

	protected virtual bool placement(){
		return tourJoueur.dragging;
	}

		void Update(){
				if (placement() == true) { 
						if (dragEnCours == true) {

								Ray ray = 
										Camera.main.
										ScreenPointToRay (Input.mousePosition);
				
								//pour recup la position du point
								Vector3 position = ray.GetPoint (distance);
								//ne pas tenir compte de l'axe Y

								position.y = 4.39f;

						//recupérer les positions de la boule pour la bloquer
						if (position.x < Xmin) {
							position.x = Xmin;
						}
						
						if (position.x > Xmax) {
							position.x = Xmax;
						}
						
						if (position.z < Zmin) {
							position.z = Zmin;
						}
						
						if (position.z > Zmax) {
							position.z = Zmax;
						}
						
						transform.position = position;
				}
	}
}
}
