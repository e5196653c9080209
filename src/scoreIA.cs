/*
 * Draws the red and yellow scores every GUI pass and, once the turn logic is in its end phase with
 * the settings menu closed, shows a win panel for whichever of victoire or defaite is set. The
 * panel's buttons set one of two private flags that replace it with a yes/no prompt. A yes shows
 * an advert and loads a scene. Start resets the shared static scores so each loaded scene begins
 * from the same values.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class scoreIA : MonoBehaviour {
	
	/// <summary>
	/// Static, so other scripts read and change it directly; Start sets it back to 7 on each scene
	/// load.
	/// </summary>
	public static float ScoreR = 0;
	/// <summary>
	/// Set by Recommencer and cleared by non; while true, the end panel hides and the restart
	/// prompt shows.
	/// </summary>
	private bool confirm ;
	/// <summary>
	/// Same role as confirm, but for the quit prompt.
	/// </summary>
	private bool confirm2 ;
	public static float ScoreJ;
	public GUISkin monGuiSkin2;
	public static bool victoire;
	public static bool defaite;
	public static int rouge;
	public static int jaune;
	
	
	
	// Use this for initialization
	void Start () {
		
		// Destroy removes the component only at the end of the frame, so the resets below still
		// run in that scene.
		if (Application.loadedLevelName == "joueur1Vsjoueur2")
						Destroy (this);
		rouge = 0;
		jaune = 0;
		ScoreR = 7;
		ScoreJ = 7;
		victoire = false ;
		defaite = false;
	}

	void OnGUI(){
		//gestion du GUI
		GUI.skin = monGuiSkin2; 
		// Sizes follow screen width, e.g. 1280 px × 0.025 = 32. They are written into the skin
		// asset, so every user of monGuiSkin2 sees them.
		monGuiSkin2.label.fontSize = Mathf.RoundToInt(Screen.width*0.025f);
		monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width*0.025f);
		
		
		GUI.contentColor = Color.red;
		GUI.Label(new Rect(Screen.width*0.01f, Screen.height*0.003f, Screen.width*0.17f, Screen.height*0.12f),"Rouge : "+ScoreR);
		
		GUI.contentColor = Color.yellow;
		GUI.Label(new Rect(Screen.width*0.01f, Screen.height*0.123f, Screen.width*0.17f, Screen.height*0.12f),"Jaune : "+ScoreJ);
		if(tourJoueurIA.phaseActuel == tourJoueurIA.PhasesTour.FIN && !settings.menuOn)
		{
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width*0.02f);
			GUI.contentColor = Color.white ;
			
			if(victoire)
			{
				if(!(confirm) && !(confirm2))
				{
				monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width*0.031f);
				monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width*0.02f);
					
				GUI.Box(new Rect(Screen.width*0.3f, Screen.height*0.275f, Screen.width*0.4f, Screen.height*0.35f),tourJoueurIA.nameJoueur+ " gagne, bravo !");
				if(GUI.Button(new Rect(Screen.width*0.335f, Screen.height*0.41f, Screen.width*0.155f, Screen.height*0.13f),"Recommencer"))
				{
						confirm = ! confirm; 
				}
					if(GUI.Button(new Rect(Screen.width*0.515f, Screen.height*0.410f, Screen.width*0.155f, Screen.height*0.13f),"Quitter"))
					{
						confirm2 = ! confirm2; 
					}
				}
			}
			else 
			{
				// If neither victoire nor defaite is set at the end phase, no panel is drawn.
				if(defaite && !(confirm) && !(confirm2))
				{
					monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width*0.031f);
					monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width*0.02f);
					
					GUI.Box(new Rect(Screen.width*0.3f, Screen.height*0.275f, Screen.width*0.4f, Screen.height*0.35f),"Le joueur 2 gagne, bravo !");
					if(GUI.Button(new Rect(Screen.width*0.335f, Screen.height*0.41f, Screen.width*0.155f, Screen.height*0.13f),"Recommencer"))
					{
						confirm = ! confirm; 
					}
					if(GUI.Button(new Rect(Screen.width*0.515f, Screen.height*0.410f, Screen.width*0.155f, Screen.height*0.13f),"Quitter"))
					{
						confirm2 = ! confirm2; 
					}
				}
			}
		}
		
		// Outside the end-phase check, so once opened the prompt stays up even if the phase or
		// menu state changes.
		if (confirm) {
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width*0.035f);
			monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width*0.022f);
			GUI.Box(new Rect(Screen.width*0.3f, Screen.height*0.375f, Screen.width*0.4f, Screen.height*0.35f),"Confirmer ?");
			if(GUI.Button(new Rect(Screen.width*0.335f, Screen.height*0.51f, Screen.width*0.155f, Screen.height*0.13f),"Oui"))
			{
				// The scene load follows at once; nothing here waits for the advert to finish.
				Advertisement.Show();
				Application.LoadLevel("joueur1VsIA");
			}
			if(GUI.Button(new Rect(Screen.width*0.515f, Screen.height*0.510f, Screen.width*0.155f, Screen.height*0.13f),"non"))
			{
				confirm = ! confirm; 
			}
		}
		if (confirm2) {
			monGuiSkin2.box.fontSize = Mathf.RoundToInt(Screen.width*0.035f);
			monGuiSkin2.button.fontSize = Mathf.RoundToInt(Screen.width*0.022f);
			GUI.Box(new Rect(Screen.width*0.3f, Screen.height*0.375f, Screen.width*0.4f, Screen.height*0.35f),"Confirmer ?");
			if(GUI.Button(new Rect(Screen.width*0.335f, Screen.height*0.51f, Screen.width*0.155f, Screen.height*0.13f),"Oui"))
			{
				Advertisement.Show();
				Application.LoadLevel("menuPrincipal");
			}
			if(GUI.Button(new Rect(Screen.width*0.515f, Screen.height*0.510f, Screen.width*0.155f, Screen.height*0.13f),"non"))
			{
				confirm2 = ! confirm2; 
			}
		}
	}
}
