/*
 * Shows how many red and yellow balls each side still has and, once the turn phase reaches FIN, an
 * end-of-game panel with restart and quit buttons, each behind a yes/no confirmation. The static
 * counters and the victoire/defaite flags are reset in Start and changed from outside, notably by
 * the pocket trigger in terrain.cs. The panel reads tourJoueur for the phase and the player names,
 * and it stays hidden while settings.menuOn is set.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class score : MonoBehaviour {

	/// <summary>
	/// Set by the end panel's Recommencer button. While it is set, the end panel is hidden and the
	/// restart confirmation is drawn instead.
	/// </summary>
	private bool confirm;
	/// <summary>
	/// Plays the same role as confirm, for the Quitter button and the return to the main menu.
	/// </summary>
	private bool confirm2;

	/// <summary>
	/// Counts the balls of this colour still on the table. Start sets both counts to 7 and
	/// terrain.cs subtracts one per pocketed ball, so the labels count down.
	/// </summary>
	public static float ScoreR = 0;
	public static float ScoreJ;
	public GUISkin monGuiSkin2;
	public static bool victoire;
	public static bool defaite;
	public static int rouge;
	public static int jaune;


	void Start(){
		if (Application.loadedLevelName == "joueur1VsIA"){
			// Destroy only takes effect after the current frame, so the resets below still run in
			// the joueur1VsIA scene even though this component is removed there.
			Destroy(this);
		}
		rouge = 0;
		jaune = 0;
				ScoreR = 7;
				ScoreJ = 7;
		victoire = false;
		defaite = false;
	}
	void OnGUI(){

		GUI.skin = monGuiSkin2;
		// Font sizes follow the screen width. For example, a 1280-pixel-wide screen gives 1280 ×
		// 0.025 = 32.
		monGuiSkin2.label.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
		monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);

		GUI.contentColor = Color.red;
		GUI.Label(new Rect(Screen.width * 0.01f, Screen.height * 0.003f, Screen.width * 0.17f, Screen.height * 0.12f), "Rouge : " + ScoreR);
		GUI.contentColor = Color.yellow;
		GUI.Label(new Rect(Screen.width * 0.01f, Screen.height * 0.123f, Screen.width * 0.17f, Screen.height * 0.12f), "Jaune : " + ScoreJ);
		if(tourJoueur.phaseActuel == tourJoueur.PhasesTour.FIN && !settings.menuOn){
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
			GUI.contentColor = Color.white;
			if(victoire){
				if(!confirm && !confirm2){
					monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.031f);			
					monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
					GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), tourJoueur.nameJoueur1 + " gagne, bravo !"); 
					if (GUI.Button (new Rect (Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Recommencer")) {
						confirm = true;
					}
					if (GUI.Button (new Rect (Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Quitter")) {
						confirm2 = true;
					}
				}
			}

			else if(defaite){
				if(!confirm && !confirm2){
					monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.031f);			
					monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
					GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), tourJoueur.nameJoueur2 + " gagne, bravo !");
					if (GUI.Button (new Rect (Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Recommencer")) {
						confirm = true;
					}
					if (GUI.Button (new Rect (Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Quitter")) {
						confirm2 = true;
					}
				}
			}
		}
		// This is drawn outside the phase check, so the dialog stays up until Oui loads a scene or
		// non clears the flag and the end panel returns.
		if(confirm){
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.035f);
			monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
			GUI.Box (new Rect (Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), "Confirmer ?");
			if(GUI.Button(new Rect(Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Oui")){
				// The ad is requested before the scene load.
				Advertisement.Show();
				Application.LoadLevel("joueur1Vsjoueur2");
			}
			if(GUI.Button(new Rect(Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "non")){
				confirm = false;
			}
		}
		if(confirm2){
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.035f);
			monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
			GUI.Box (new Rect (Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), "Confirmer ?");
			if(GUI.Button(new Rect(Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Oui")){
				Advertisement.Show();
				Application.LoadLevel("menuPrincipal");
			}
			if(GUI.Button(new Rect(Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "non")){
				confirm2 = false;
			}
		}
	}
}
