/*
 * Switches between the main camera and an overhead camera with a button in the top-right corner.
 * Every frame it keeps this object straight above the origin, at the current orbit distance plus
 * 10. While the top view is on, it blocks ball and cue movement and sets settings.menuOn.
 */
using UnityEngine;

public class changeCamera : MonoBehaviour {
		public GameObject mainCamera;
		public GameObject upCamera;
		public GUIStyle stylet;
		/// <summary>
		/// Static so that other scripts can read whether the top view is on. Awake resets it
		/// because static values outlive a scene reload.
		/// </summary>
		public static bool vueDessus = false;
		float distance = 20.0f;


		void Awake(){
				mainCamera.camera.enabled = true;
				upCamera.camera.enabled = false;
				vueDessus = false;
		}
		void Update(){
	
				if (Application.loadedLevelName == "joueur1VsIA") {
						// The distance is read from the scene's orbit script. In any other scene
						// the last value, 20 at start, is kept.
						distance = MouseOrbitBillardIA.distance;
				} else if (Application.loadedLevelName == "joueur1Vsjoueur2") {
						distance = MouseOrbitBillard.distance;
				}
		
				Vector3 position = new Vector3 (0.0f, distance + 10.0f, 0.0f);
				transform.position = position;
		}



		void OnGUI ()
		{
				if (GUI.Button (new Rect (Screen.width * 0.92f, Screen.height * 0.001f, Screen.width * 0.08f, Screen.height * 0.13f), "", stylet)) {
						if (vueDessus == false) {
								vueDessus = true;
						} else {
								vueDessus = false;
								mainCamera.camera.enabled = true;
								upCamera.camera.enabled = false;
								settings.menuOn = false;
						}
				}

				// This runs on every OnGUI call, so the movement flags are forced off again and
				// again for as long as the top view stays on.
				if (vueDessus == true) {
						mainCamera.camera.enabled = false;
						upCamera.camera.enabled = true;
						tourJoueur.mouvementBoule = false;
						tourJoueur.mouvementCanne = false;
						settings.menuOn = true;
				} 
		}


}
