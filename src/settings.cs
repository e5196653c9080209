/*
 * Runs the in-game overlay: a settings button and a help button in the top corner, a menu offering
 * options, return to the main menu and restart, an audio panel, and a slideshow of help pages.
 * menuOn and HTPOn are static so other scripts can tell when the overlay is up; score.cs hides its
 * end panel while menuOn is set. Start restores the saved cloth colour from PlayerPrefs and fills
 * the slide captions and pictures. Update animates three slides by swapping their picture as index
 * oscillates, and OnGUI draws whichever panels the flags select.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class settings : MonoBehaviour {

	public GUISkin monGuiSkin;
	public GUISkin skin2;
	public GUIStyle nextButton;
	public GUIStyle lastButton;
	public GUIStyle SonStyle;
	public GUIStyle SonStyle2;
	public GUIStyle settingsImage;
	public GUIStyle HtpImage;
	public Texture content;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture texture4bis;
	public Texture texture4bisbis;
	public Texture texture5;
	public Texture texture5bis;
	public Texture texture6;
	public Texture texture6bis;
	public Texture texture6bisbis;
	public Texture texture7;
	public Texture texture8;
	public Texture texture9;

	/// <summary>
	/// Holds the current help slide. The guards on the next and previous buttons keep it between 0
	/// and 8.
	/// </summary>
	private int numberDiapo;
	/// <summary>
	/// Has room for 16 entries, but CreerDiapos fills only 0 to 8; the others stay null, as in
	/// texts.
	/// </summary>
	private string[] diapos;
	private Texture[] texts;
	private bool descend;
	public static bool menuOn;
	public static bool HTPOn;
	private bool toggleOff;
	private bool confirm;
	private bool confirm2;
	private bool options;
	private bool audioSettings;
	private int couleurRange;
	private bool sonCoupe;
	private GameObject table;
	private float framePerSec = 10f;
	/// <summary>
	/// Animation clock for the animated slides. Update raises it while monte is set and lowers it
	/// while descend is set, turning around above 36 and below 0.01. The slide picture is chosen
	/// from the band index falls in.
	/// </summary>
	private float index = 0.1f;
	private bool monte = true;
	private bool toggleOn = true;
	/// <summary>
	/// Cloth colour palette, indexed by couleurRange from 0 to 3.
	/// </summary>
	private Color32[] couleurs = new Color32[4];
	private Material[] materials = new Material[4];

	/// <summary>
	/// Sound-effects switch, driven by the Oui/Non toggles in the audio panel.
	/// </summary>
	public static bool bruitAct = true;




	
	void Start () {
		menuOn = false;
		HTPOn = false;
		confirm = false;
		options = false;
		audioSettings = false;
		// Requires an object tagged table in the scene. Its material at index 2 is the one that
		// gets recoloured.
		table = GameObject.FindGameObjectWithTag("table");
		materials = table.renderer.materials;

		couleurs[0].r = 0;
		couleurs[0].g = 118;
		couleurs[0].b = 17;
		couleurs[0].a = 255;

		couleurs[1].r = 0;
		couleurs[1].g = 50;
		couleurs[1].b = 118;
		couleurs[1].a = 255;

		couleurs[2].r = 118;
		couleurs[2].g = 100;
		couleurs[2].b = 0;
		couleurs[2].a = 255;

		couleurs[3].r = 107;
		couleurs[3].g = 0;
		couleurs[3].b = 0;
		couleurs[3].a = 255;

		// GetInt returns 0 when the key is absent, so a first launch points at the first palette
		// entry. The colour is only applied once the colour button has written Save Change as 1.
		couleurRange = PlayerPrefs.GetInt("Couleur Tapis");
		if(PlayerPrefs.GetInt("Save Change") == 1){
			materials[2].color = couleurs[couleurRange];
		}
		numberDiapo = 0;
		diapos = new string[16];
		texts = new Texture[16];
		CreerDiapos();
	}

	void Update () {
		// Slides 3, 4 and 5 are animated. For 3 and 5, the 0–36 range is split into thirds (below
		// 12, 12–24, 24–36) that show three pictures in turn. Slide 4 splits the range in half at
		// 18 and shows two pictures.
		if(numberDiapo == 3){
			if(index > 36f){
				descend = true;
				monte = false;
			}
			if(index > 12f && index < 24f){
				texts[3] = texture4bis;
			}else if(index > 24f && index < 36f){
				texts[3] = texture4bisbis;
			}else if(index < 12f){
				texts[3] = texture4;
			}
			if(index < 0.01f){
				monte = true;
				descend = false;
			}
			if(monte && !descend){
				// With framePerSec at 10 and 60 frames per second, this step is 10 × 0.0167 × 10 ≈
				// 1.67 per frame, on top of the shared step further down.
				index += framePerSec * Time.deltaTime * 10f;
			}
			if(descend && !monte){
				index -= framePerSec * Time.deltaTime * 10f;
			}
		}else if(numberDiapo == 4){
			if(index > 36f){
				descend = true;
				monte = false;
			}
			if(index < 18f){
				texts[4] = texture5;
			}else if(index > 18f && index < 36f){
				texts[4] = texture5bis;
			}
			if(index < 0.01f){
				monte = true;
				descend = false;
			}
			if(monte && !descend){
				index += framePerSec * Time.deltaTime * 5f;
			}
			if(descend && !monte){
				index -= framePerSec * Time.deltaTime * 5f;
			}
		}else if(numberDiapo == 5){
			if(index > 36f){
				descend = true;
				monte = false;
			}
			if(index > 12f && index < 24f){
				texts[5] = texture6bis;
			}else if(index > 24f && index < 36f){
				texts[5] = texture6bisbis;
			}else if(index < 12f){
				texts[5] = texture6;
			}
			if(index < 0.01f){
				monte = true;
				descend = false;
			}
			if(monte && !descend){
				index += framePerSec * Time.deltaTime * 10f;
			}
			if(descend && !monte){
				index -= framePerSec * Time.deltaTime * 10f;
			}
		}
		// This shared step runs every frame whatever the slide, so index keeps oscillating even
		// when no animated slide is shown. At 60 fps it moves about 0.83 per frame.
		if(monte && !descend){
			index += framePerSec * Time.deltaTime * 5f;
		}
		if(descend && !monte){
			index -= framePerSec * Time.deltaTime * 5f;
		}
		// While muted, the music volume is forced to 0 every frame, so slider moves have no
		// lasting effect until the mute button is pressed again.
		if(sonCoupe){
			music.volume = 0;
		}
	}

	void OnGUI()
	{
		GUI.skin = monGuiSkin;
		monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.015f);
		monGuiSkin.toggle.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);
		monGuiSkin.box.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
		// The two corner buttons are drawn every frame, even under the other panels. This one
		// flips menuOn.
		if(GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.001f, Screen.width * 0.08f, Screen.height * 0.13f), "", settingsImage)){
			if(!menuOn){
				menuOn = true;
			}else{
				menuOn = false;
			}
		}
		// Closing help also clears menuOn, because the help block below holds menuOn true while
		// help is open.
		if(GUI.Button(new Rect(Screen.width * 0.84f, Screen.height * 0.001f, Screen.width * 0.08f, Screen.height * 0.13f), "", HtpImage)){
			if(!HTPOn){
				HTPOn = true;
			}else{
				HTPOn = false;
				menuOn = false;
			}
		}


		// The menu is hidden while a confirmation is pending, help is open or
		// changeCamera.vueDessus is set. The options and audioSettings flags choose which of its
		// three levels shows buttons.
		if(menuOn && !confirm && !confirm2 && !HTPOn && !changeCamera.vueDessus){
			monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			monGuiSkin.box.fontSize = Mathf.RoundToInt(Screen.width * 0.035f);
			GUI.Box(new Rect(Screen.width * 0.225f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.8f), "Menu" );
			if(!options){
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.2f), "Options")){
					options = true;
				}
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.2f), "Menu Principal")){
					confirm = true;
				}
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f), "Recommencer")){
					confirm2 = true;
				}
				if(GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.113f, Screen.width * 0.08f, Screen.height * 0.13f), "X")){
					menuOn = false;
				}
			}else if(!audioSettings){
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.2f), "Audio")){
					audioSettings = true;
				}
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.2f), "Changer la couleur du tapis")){
					// Cycles the colour 0→1→2→3→0; from 3 it wraps to 0. The choice and Save
					// Change are written to PlayerPrefs at once, so Start reapplies the colour on
					// the next scene load.
					if(couleurRange == 3){
						couleurRange = 0;
					}else if(couleurRange < 3){
						couleurRange ++;
					}
					materials[2].color = couleurs[couleurRange];
					PlayerPrefs.SetInt("Couleur Tapis" , couleurRange);
					PlayerPrefs.SetInt("Save Change", 1);
				}
				if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f), "Signaler un problème")){
					signalerProbleme();
				}
				if(GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.113f, Screen.width * 0.08f, Screen.height * 0.13f), "X")){
					options = false;
				}
			}
		}
		// Confirmation for returning to the main menu. It is drawn whatever the menu state until
		// Oui loads a scene or non clears the flag.
		if(confirm){
			monGuiSkin.box.fontSize = Mathf.RoundToInt(Screen.width * 0.035f);
			monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
			GUI.Box (new Rect (Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), "Confirmer ?");
			if(GUI.Button(new Rect(Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Oui")){
				Advertisement.Show();
				Application.LoadLevel("menuPrincipal");
		}
			if(GUI.Button(new Rect(Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "non")){
				confirm = false;
			}
		}
		if(confirm2){
			monGuiSkin.box.fontSize = Mathf.RoundToInt(Screen.width * 0.035f);
			monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
			GUI.Box (new Rect (Screen.width * 0.3f, Screen.height * 0.375f, Screen.width * 0.4f, Screen.height * 0.35f), "Confirmer ?");
			if(GUI.Button(new Rect(Screen.width * 0.335f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "Oui")){
				Advertisement.Show();
				// Restart reloads the current scene only for these two game scenes. In any other
				// scene, Oui shows the ad and no scene is loaded.
				if(Application.loadedLevelName == "joueur1VsIA"){
					Application.LoadLevel("joueur1VsIA");
				}else if(Application.loadedLevelName == "joueur1Vsjoueur2"){
					Application.LoadLevel("joueur1Vsjoueur2");
				}
			}
				if(GUI.Button(new Rect(Screen.width * 0.515f, Screen.height * 0.51f, Screen.width * 0.155f, Screen.height * 0.13f), "non")){
				confirm2 = false;
			}
		}
		if(audioSettings && menuOn && !HTPOn){
			GUIStyle label = new GUIStyle();
			label.normal.textColor = Color.white;
			label.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			label.alignment = TextAnchor.UpperCenter;
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.29f, Screen.width * 0.3f, Screen.height * 0.15f), "Volume de la musique :" ,label);
			GUI.skin.horizontalSliderThumb.fixedHeight = Screen.height * 0.07f;
			GUI.skin.horizontalSliderThumb.fixedWidth = Screen.width * 0.05f;
			GUI.skin.horizontalSlider.fixedHeight = Screen.height * 0.03f;
			// The slider writes music.volume directly each frame. The value is only saved to
			// PlayerPrefs under VolumeMusic when the panel's X is pressed.
			music.volume = GUI.HorizontalSlider(new Rect(Screen.width * 0.39f, Screen.height * 0.38f, Screen.width * 0.3f, Screen.height * 0.05f), music.volume, 0.0f, 1.0f);
			
			// A volume of 0 also counts as muted, so dragging the slider to 0 shows the unmute
			// button, which restores the volume to 0.25.
			if(sonCoupe || music.volume == 0f){
				if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.345f, Screen.width * 0.09f, Screen.height * 0.1f), " ", SonStyle)){
					sonCoupe = false; 
					music.volume = 0.25f;
			}
			}else if(!sonCoupe){
				if(GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.345f, Screen.width * 0.09f, Screen.height * 0.1f), " ", SonStyle2)){
					sonCoupe = true;
				}
			}
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.15f), "Activer les bruitages ?" ,label);
			// bruitAct follows the toggle state from the previous frame, because the toggles below
			// are read after this.
			if(toggleOn){
				bruitAct = true;
			}else if(toggleOff){
				bruitAct = false;
			}
			// The two toggles act as a pair: turning one on clears the other. GUI.Toggle returns
			// true while its box is on, so the chosen side is set again every frame.
			if(GUI.Toggle(new Rect(Screen.width * 0.35025f, Screen.height * 0.72f, Screen.width * 0.1f, Screen.height * 0.11f), toggleOn, "Oui")){
				toggleOn = true;
				toggleOff = false;
			}
			if(GUI.Toggle(new Rect(Screen.width * 0.58075f, Screen.height * 0.72f, Screen.width * 0.1f, Screen.height * 0.11f), toggleOff, "Non")){
				toggleOff = true;
				toggleOn = false;
			}
			if(GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.113f, Screen.width * 0.08f, Screen.height * 0.13f), "X")){
				audioSettings = false;
				PlayerPrefs.SetFloat("VolumeMusic", music.volume);
			}
		}
		// While help is open, menuOn is held true. This keeps score.cs's end panel hidden, and
		// HTPOn makes the menu condition above false.
		if(HTPOn){
			menuOn = true;
			GUI.skin = skin2;
			skin2.label.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			skin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.26f, Screen.width * 0.7f, Screen.height * 0.7f), "Comment jouer");
			// numberDiapo indexes both arrays. A slide without a picture shows only its caption.
			GUI.Label(new Rect(Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.6f, Screen.height * 0.65f), diapos[numberDiapo]);
			if(texts[numberDiapo] != null){
				GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.51f, Screen.width * 0.5f, Screen.height * 0.4f),texts[numberDiapo],ScaleMode.ScaleToFit);
			}
			// The && short-circuits, so the next button is neither drawn nor clickable on slide 8.
			// The same holds for the previous button on slide 0.
			if(numberDiapo < 8 && GUI.Button(new Rect(Screen.width * 0.785f, Screen.height *0.535f , Screen.width * 0.05f, Screen.height * 0.15f),"", nextButton)){
				numberDiapo ++;
			}
			if(numberDiapo > 0 && GUI.Button(new Rect(Screen.width * 0.165f, Screen.height *0.535f , Screen.width * 0.05f, Screen.height * 0.15f),"" ,lastButton)){
				numberDiapo --;
			}
			if(GUI.Button(new Rect(Screen.width * 0.755f, Screen.height * 0.275f, Screen.width * 0.09f, Screen.height * 0.11f), "X")){
				HTPOn = false;
				menuOn = false;
			}
		}
	}
	/// <summary>
	/// Opens the device's mail client through a mailto link. The subject is fixed, and the body
	/// appends the device model and operating system below the space left for the user's message.
	/// </summary>
	void signalerProbleme(){
		string email = "support@billiards-app.example";
		string subject = MyEscapeURL("Signaler un problème / Bug");
		string body = MyEscapeURL("Ecrivez votre message ici s'il vous plait" + "\n\n\n\n________\n\n" + "Ne pas modifiez svp\n\n" + "Model: " + SystemInfo.deviceModel + "\n\nOS: " + SystemInfo.operatingSystem + "\n\n________");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);  
	}
	string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	/// <summary>
	/// Fills slides 0 to 8 with a caption and a picture. The pictures for slides 3, 4 and 5 are the
	/// first frames of the animations that Update swaps.
	/// </summary>
	void CreerDiapos(){
		diapos[0] = "\"1 Joueur\" permet de jouer contre l'ordinateur";
		diapos[1] = "\"2 Joueurs\" permet de controler les 2 joueurs de la partie";
		diapos[2] = "Placez la boule blanche et appuyez sur \"Pret !\"";
		diapos[3] = "Faire glisser le doigt pour déplacer la vue";
		diapos[4] = "Visez une boule et restez appuyé sur le bouton \"Shoot !\" pour tirer";
		diapos[5] = "La barre de puissance se remplie, relachez quand vous voulez tirer";
		diapos[6] = "Permet d'afficher les Options, de Recommencer ou de Quitter la partie";
		diapos[7] = "Permet de revoir ce menu d'aide.";
		diapos[8] = "Affiche la vue du dessus.";
		texts[0] = texture1;
		texts[1] = texture2;
		texts[2] = texture3;
		texts[3] = texture4;
		texts[4] = texture5;
		texts[5] = texture6;
		texts[6] = texture7;
		texts[7] = texture8;
		texts[8] = texture9;
	}
}
