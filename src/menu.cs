using UnityEngine;
using UnityEngine.Advertisements;

public class menu : MonoBehaviour {
	public GUISkin monGuiSkin;						// Création des skin
	public GUISkin skin2;
	public GUIStyle nextButton;						// Création des styles correspondant avec le skin
	public GUIStyle lastButton;
	public Texture content;						//		Création texture pour le logo du jeu
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;						//		Toutes les autres sont pour  différentes étape du diaporama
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
	private bool howToPlay;						// Booleen pour aperçu si la fenêtre est ouverte ou non
	private bool credits;
	private int numberDiapo;					// numero de l'étape du diaporama
	private string[] diapos;						// tableaux qui va contenir les legendes
	private Texture[] texts;						// tableaux qui va contenir les images correspondanr
	private bool descend;						// Booleen pour savoir si il faut faire descendre ou monter la texture
	private float framePerSec = 10.0f;						// Vitesse à laquelle l'animation se lance
	private float index = 0.1f;						// Index pour passer d'une image à l'autre
	private bool monte = true;

	//Dès le début du jeu
	void Start(){
		numberDiapo = 0;							// On commence le diaporama à 0
		diapos = new string[16];						// Taille du tableau de légende
		texts = new Texture[16];						// Taille du tableau d'images
		CreerDiapos ();						// Appel de la fonction pour affectation des images et legendes
	}

	void Update(){
		if (numberDiapo == 3) {						// Si on est l'étape 4 du diaporama (case 3 du tableau)
			if(index > 36){						// Si l'index est plus grande que 36 on change la direction de l'animation
				descend = true;
				monte = false;
			}
			if(index > 12 && index < 24){						// Si l'index est entre 12 et 24 alors on affecte la deuxième textures des sources à la deuxième image de l'animation
				texts[3] = texture4bis;
			}
			else if(index > 24 && index < 36){						// Si l'index est entre 24 et 36 alors on affecte la troisième textures des sources à la troisième image de l'animation
				texts[3] = texture4bisbis;
			}
			else if(index < 12)						// Sinon on met la première image à cet index
				texts[3] = texture4;
			if(index < 0.01f){						// Si l'index est remis à 0 (quand on change deux fois de numero d'étape rapidement on peut faire apparaître l'index négativement)
				monte = true;					// On remet donc l'animation en mode monte
				descend = false;
			}
			if(monte && !descend)						// Animation normale
				index += framePerSec * Time.deltaTime * 10;
			
			if(descend && !monte)						// Seconde animation
				index -= framePerSec * Time.deltaTime * 10;
		} 
		else if (numberDiapo == 4) {						// On refait la même chose pour toutes les étapes qui ont une animation
			if(index > 36){
				descend = true;
				monte = false;
			}
			if(index < 18){
				texts[4] = texture5;
			}
			else if(index > 18 && index < 36){
				texts[4] = texture5bis;
			}
			if(index < 0.01f){
				monte = true;
				descend = false;
			}
			if(monte && !descend)
				index += framePerSec * Time.deltaTime * 5;
			
			if(descend && !monte)
				index -= framePerSec * Time.deltaTime * 5;
		}
		else if (numberDiapo == 5) {
			if(index > 36){
				descend = true;
				monte = false;
			}
			if(index > 12 && index < 24){
				texts[5] = texture6bis;
			}
			else if(index > 24 && index < 36){
				texts[5] = texture6bisbis;
			}
			else if(index < 12)
				texts[5] = texture6;
			if(index < 0.01f){
				monte = true;
				descend = false;
			}
			if(monte && !descend)
				index += framePerSec * Time.deltaTime * 10;
			
			if(descend && !monte)
				index -= framePerSec * Time.deltaTime * 10;
		}
	}

	void OnGUI(){
		//logo du jeu
		GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height  *0.05f, Screen.width * 0.4f, Screen.height * 0.20f), content, ScaleMode.ScaleToFit);
		// Réglage du skin pour pas être limité à la taille de la longueur du texte
		monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);					
		//tant que nous ne sommes pas dans un menu
		if (!howToPlay && !credits && !Succes.succes) {
			GUI.skin = monGuiSkin;
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.15f), " 1 Joueur")) 	{					// Et que l'on appuie sur le  bouton 1 joueur
				Advertisement.Show();
				Application.LoadLevel ("joueur1VsIA");					// On charge le niveau correspondant
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.15f), " 2 Joueurs")) { 			// Et que l'on appuie sur le  bouton 2 joueur
				Advertisement.Show();
				Application.LoadLevel ("joueur1Vsjoueur2");					// On charge le niveau correspondant
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.75f, Screen.width * 0.3f, Screen.height * 0.15f), "Comment jouer ?")) 	// Et que l'on appuie sur le  bouton Comment jouer
				howToPlay = true;
			if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.86f, Screen.width * 0.15f, Screen.height * 0.12f), "Credits")) 
				credits = true;
		}

		if (howToPlay) {				// On affiche le menu du how to play
			Succes.succes = false;				// On désactive l'affichage des succes pour ne pas avoir le menu d'affichage de succes dessus
			GUI.skin = skin2;
			skin2.label.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			skin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
			skin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.045f);					// Idem, pour la taille du texte pour qu'il soit correct sur toutes les résolutions
			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.26f, Screen.width * 0.7f, Screen.height * 0.7f), "Comment jouer");					// Fond
			GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.4f, Screen.width *0.7f, Screen.height * 0.65f), diapos[numberDiapo]);					// Legende grâce au tableau de la page en fonction de l'index du diapo
			// On vérifie si une image est attribuée à l'étape actuelle, on l'affiche si oui
			if(texts[numberDiapo] != null)
				GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.51f, Screen.width * 0.5f, Screen.height * 0.40f), texts[numberDiapo], ScaleMode.ScaleToFit);
			if (numberDiapo < 8)					// Si on est pas à la dernière étape
				if(GUI.Button (new Rect (Screen.width * 0.735f, Screen.height * 0.535f, Screen.width * 0.05f, Screen.height * 0.15f), "",nextButton)) 					// Le boutton est transparent (skin) mais cliquable
					numberDiapo += 1;					// On ajoute 1 au numero de l'étape
			if (numberDiapo > 0)					// Si on est pas à la première étape
				if(GUI.Button (new Rect (Screen.width * 0.115f, Screen.height * 0.535f, Screen.width * 0.05f, Screen.height * 0.15f), "",lastButton)) 					// Pareil que pour le boutton suivant
					numberDiapo -= 1;					// On descend de 1 le numéro de l'étape
            if (GUI.Button(new Rect(Screen.width * 0.705f, Screen.height * 0.275f, Screen.width * 0.09f, Screen.height * 0.11f), "X"))
                howToPlay = false;
		}

		if (credits) {				// On affiche le menu des crédits
			Succes.succes = false;				// On désactive l'affichage des succes pour ne pas avoir le menu d'affichage de succes dessus
			GUI.skin = skin2;
			skin2.label.fontSize = Mathf.RoundToInt(Screen.width * 0.023f);
			skin2.button.fontSize = Mathf.RoundToInt(Screen.width * 0.024f);
			skin2.box.fontSize = Mathf.RoundToInt(Screen.width * 0.045f);					// Idem, pour la taille du texte pour qu'il soit correct sur toutes les résolutions
			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.6f), "Crédits");					// Fond
			GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.49f, Screen.width *0.8f, Screen.height * 0.65f), "<color=teal>Hyperfun</color> & <color=teal>Crossing The Divide</color> by Kevin MacLeod (incompetech.com)" + " \n\n Licensed under Creative Commons: By Attribution 3.0 License " + "\n http://creativecommons.org/licenses/by/3.0/");
			if (GUI.Button (new Rect (Screen.width * 0.805f, Screen.height * 0.31f, Screen.width * 0.090f, Screen.height * 0.11f), "X"))
				credits = false;
		}
	}
	void CreerDiapos(){
		diapos [0] = "\"1 Joueur\" permet de jouer contre l'ordinateur";
		diapos [1] = "\"2 Joueurs\" permet de controler les 2 joueurs de la partie";
		diapos [2] = "Placez la boule blanche et appuyez sur \"Pret !\"";
		diapos [3] = "Faire glisser le doigt pour déplacer la vue";
		diapos [4] = "Visez une boule et restez appuyé sur le bouton \"Shoot !\" pour tirer";
		diapos [5] = "La barre de puissance se remplie, relachez quand vous voulez tirer";
		diapos [6] = "Permet d'afficher les Options, de Recommencer ou de Quitter la partie";
		diapos [7] = "Permet de revoir ce menu d'aide.";
		diapos [8] = "Affiche la vue du dessus.";
		texts [0] = texture1;
		texts [1] = texture2;
		texts [2] = texture3;
		texts [3] = texture4;
		texts [4] = texture5;
		texts [5] = texture6;
		texts [6] = texture7;
		texts [7] = texture8;
		texts [8] = texture9;
	}
}
