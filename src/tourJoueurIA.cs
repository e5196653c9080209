using UnityEngine;
using System.Collections;

public class tourJoueurIA : MonoBehaviour {
	
	public static bool mouvementCanne;
	public static bool mouvementBoule;
	public static bool premiereBouleJoue = false;
	
	public GameObject boule;
	public GameObject plafond;
	public GameObject ligneBlanche;
	
	public GameObject jaune;
	public GameObject rouge;
	public GameObject noire;
	
	public GUISkin monGuiSkin;
	public GUIStyle valideName;
	public Texture imageFond;
	public Texture imageBarre;
	public Texture imageFondDessous;
	
	public static bool joueur1;
	public static bool tourJoueur1 = false;
	public static bool ordinateur;
	public static bool tourOrdinateur;
	public static bool tirer = true;
	public static bool dragging = true;
	
	public static GameObject IAtarget = null;
	public static GameObject IAtrou = null;
	
	public static float angleTir;
	
	public static bool changerJoueur = false;
	public static bool faute = false;
	private bool nameValide = false;
	
	public static string nameJoueur = "Joueur 1";
	
	private float force = 100f;
	private float forceIA = 100f;
	
	private bool monte = true;
	
	public static bool calculPartie;
	
	public enum PhasesTour {START, CHOIXJOUEUR1, CHANGEMENT, CHOIXORDI, FIN}
	
	public static PhasesTour phaseActuel;
	
	private bool start = false;
	private bool fin = false;
	private bool finLancee = false;
	
	private bool button1 = false;
	public static bool button2ui = false;
	private bool buttonIA1 = false;
	private bool buttonIA2 = false;
	
	private bool descend;
	private bool animCanneFin = false;
	private bool animCanneFinIA = false;
	
	private Vector3 newDir;
	private Vector3 newDir2;
	private Vector3 newPos;
	
	private GameObject cam;
	private GameObject boule0;
	private GameObject viseur;
	
	

	void Awake () {
		cam = GameObject.Find("Cam");
		boule0 = Instantiate(boule) as GameObject;
		boule0.name = "bouleBlanche";
		
		if(!PlayerPrefs.HasKey("nbrPartieIA"))
		{
			PlayerPrefs.SetInt("nbrPartieIA", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("nbrPartieIAGagne"))
		{
			PlayerPrefs.SetInt("nbrPartieIAGagne", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("nbrPartieIAGagneConsec"))
		{
			PlayerPrefs.SetInt("nbrPartieIAGagneConsec", 0);
			PlayerPrefs.Save();
		}
		
	}

	// Use this for initialization
	void Start () {
		
		viseur = new GameObject();
		viseur.name = "viseur";
		dragging = true;
		premiereBouleJoue = faute = tourJoueur1 = tourOrdinateur = false;
		instantierBoules();
		phaseActuel = PhasesTour.START;
	}
	
	void FixedUpdate () {
		
		if (boule0 == null) // Si la boule est null alors on fait son instantiation
		{
			dragging = true;
			boule0 = Instantiate (boule) as GameObject; // on active le drag
			boule0.name = "bouleBlanche";
			GameObject plaf = GameObject.Find ("plafond"); // on recupere le gameobject plafond
			Destroy (plaf); // et on le detruit
			if (!GameObject.Find("ligneBouleBlanche")) // Si le gameobject ligneBouleBlanche n'est pas instancié alors instantie
			{
				Instantiate(ligneBlanche).name = "ligneBouleBlanche"; 
			}
		}
		
		switch (phaseActuel) { // Var qui gère les phases du tour du joueur1 ou l'IA 
		
		case PhasesTour.START: // Au début j'affiche les infos du jeu
			start = true;
			ordinateur = false;
			button1 = false;
			break;
			
		case PhasesTour.CHOIXJOUEUR1: // Au tour du joueur, je defini qu'il doit jouer
			joueur1 = true;
			ordinateur = false;
			button1 = true;
			start = false;
			break;
			
		case PhasesTour.CHOIXORDI: // Au tour de l'ordinateur, je defini qu'il doit jouer, et comme la partie dépend de l'IA en entier je le place ici
			ordinateur = true; 
			joueur1 = false;
			start = false;
			if (dragging == false)
			{
				buttonIA1 = true;
			}
			break;	
			
		case PhasesTour.CHANGEMENT:
			start = false;
			break;
			
		case PhasesTour.FIN:
			fin = true;
			start = false;
			break;
		}
		
		if (button2ui) // Si on lache le Shoot 
		{
			GameObject canne = GameObject.Find("Canne");
			float z = 5.1f;
			z += force * 0.00012f;
			
			if (force > 10000f) // Condition pour faire monter ou descendre la barre de progression 
			{
				monte = false;
				descend = true;
				
			}
			if (force < 100f) 
			{
				descend = false;
				monte = true;
			}
			
			if(monte && descend == false) // Algo pour gérer l'animation de la barres de progression
			{
				if (force > 7000f) 
				{
					force += 5000f * Time.deltaTime;
				}
				else
				force += 2500f * (Time.deltaTime * 2);
			}
			
			if(descend && monte == false)
			{
				force -= 2500 * (Time.deltaTime * 2);
			}
			
			if (canne != null) 
			{
				
				newPos = new Vector3(0f, 1.2f, z);
				canne.transform.localPosition = newPos;
			}
		}
		
		if(animCanneFin == true) // A la fin du drag du bouton 2 et lorsq'il n'y a plus l'input de la souris, on affiche une animation de la canne 
		{
			GameObject canne = GameObject.Find("Canne");
			
			float resetZ = 5.1f;
			if (newPos.z > resetZ) 
			{
				newPos.z -= 30 * Time.deltaTime;
			}
			else 
			{
				newPos.z = resetZ;
			}
			
			canne.transform.localPosition = newPos; 
			
			if (canne.transform.localPosition.z == resetZ) 
			{
				StartCoroutine(ShootBalleJoueur ());
				animCanneFin = false;
			}
			
		}
		
		if(animCanneFinIA == true)
		{
			GameObject canne = GameObject.Find("Canne");
			
			float resetZ = 8f;
			
			if (newPos.z < resetZ) 
			{
				newPos.z += 0.5f * Time.deltaTime;
			}
			else 
			{
				newPos.z = resetZ;
				animCanneFinIA = false;
				newPos.z = 5.1f;
			}
			canne.transform.localPosition = newPos; 
		}
		
		if (boule0 != null && boule0.rigidbody) // On vérifie que la boule soit instantiée et que la boule possède un rigitbody
		{
			
			if(Mathf.Abs(boule0.rigidbody.velocity.z) > 0.01 || Mathf.Abs(boule0.rigidbody.velocity.y) > 0.01 || Mathf.Abs(boule0.rigidbody.velocity.x) > 0.01){
				mouvementCanne = false;
			}
			else
			{
				if(Mathf.Abs(boule0.rigidbody.velocity.z) < 0.01 || Mathf.Abs(boule0.rigidbody.velocity.y) < 0.01 || Mathf.Abs(boule0.rigidbody.velocity.x) < 0.01)
				{
					if(!button2ui)
					{
					mouvementCanne = true;
					mouvementBoule = true;
					}
				}
				if(button2ui)
				{
					mouvementBoule = false; // On retire la possibilité de bouger la boule blanche pendant le bouton2 soit affiché pour éviter le ridiculisage de L'IA 
				}
				else
				{
					mouvementBoule = true;
					mouvementCanne = true;
				}
			}
		}
		
		if (settings.menuOn) // On empéche le mouvement des objet pendant la pause 
		{
			mouvementBoule = false;
			mouvementCanne = false;
		}
		
		if (changerJoueur) 
		{
			getChangeJoueur();
		}
		
		if (dragging == true) {
			mouvementBoule = false;
			mouvementCanne = false;
		}
		
		if (buttonIA1 && !settings.menuOn) {
			bouton1IA();
		}
		
		if (buttonIA2 && !settings.menuOn) {
			bouton2IA();
		}
		
	}
	
	
	void OnGUI () 
	{
		
		GUI.skin = monGuiSkin;
		monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);
		monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
		
		if (dragging == true) {
			if (phaseActuel == PhasesTour.CHOIXJOUEUR1 && !settings.menuOn)
			{
				dragBlanche();
				
			}
			else if (phaseActuel == PhasesTour.CHOIXORDI)
			{
				StartCoroutine(simulateDragIA());
			} 
			else if(phaseActuel == PhasesTour.FIN)
			{
				dragging = true;
			}
			if (start == true && !settings.menuOn && nameValide) 
			{
				dragBlanche();
			}
		}
		
		
		if (start == true && !settings.menuOn) // si l'on se trouve au début du début on affiche la phase 
		{
			getStart();
		}
		if(!settings.menuOn)
		{
		if (phaseActuel == PhasesTour.CHOIXJOUEUR1 ) // Affichage d'infos comme les sphéres que le joueur doit mettre 
		{
			afficherTourJoueur();
		}
		if(ordinateur && !fin) // Affichage d'infos comme les sphéres que l'IA doit mettre 
		{
			afficherTourOrdi();
		}
		}
		
		if( button1 == true && dragging == false && !settings.menuOn) // affichage du premier bouton lorsq'il a finit de placé la boule blanche dans la partie déplacement 
		{
			bouton1Joueur();
		}
		
		if (faute) 
		{
			GUI.Label(new Rect(Screen.width*0.1f, Screen.height*0.86f, Screen.width*0.15f, Screen.height*0.1f), "Faute !");
		}
		
		if(fin) // Pendant la fin du jeu, le gameObject boucle jusqu'à qu'un joueur est gagné, on enléve donc les boutons et on affiche la phase 
		{
			button1 = false;
			buttonIA1 = false;
			buttonIA2 = false;
			
			monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
			
			if(!settings.menuOn)
			GUI.Label(new Rect(Screen.width*0.35f, Screen.height*0.02f, Screen.width*0.3f, Screen.height*0.15f),"Fin de la partie !\nLa boule noire est rentrée.");
			if (!finLancee)
			StartCoroutine(Wait5SecForBouleBlanche());
			finLancee = true;
		}
	}
	
	public void bouton1Joueur () // Affichage du bouton1
	{
		GUI.DrawTexture(new Rect(Screen.width * 0.325f, Screen.height * 0.74f, Screen.width * 0.35f, Screen.height * 0.25f), imageFondDessous, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.74f, Screen.width * force / 28571, Screen.height *0.25f), imageBarre, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width * 0.325f, Screen.height * 0.74f, Screen.width * 0.35f, Screen.height * 0.25f), imageFond, ScaleMode.StretchToFill);
		monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.055f);
		if (GUI.RepeatButton(new Rect(Screen.width * 0.745f, Screen.height * 0.795f, Screen.width * 0.25f, Screen.height * 0.2f), " Shoot !") || (button2ui && Input.GetMouseButtonUp(0)))
		{
			button2ui = true;
			if (Input.GetMouseButtonUp(0)) {
				button2ui = false;
				animCanneFin = true;
			}
		}	
	}
	
	public void bouton1IA () // Affichage du bouton1 et lancement des méthodes de calcul 
	{
		
		MouseOrbitBillardIA.mouvCamOrdi = true;
		GetBouleProche();
				
		if (IAtarget != null) 
		{
			GetTrouProche(IAtarget);
		}
		
		if (IAtrou != null) 
		{
			CalculAngleTir();
			buttonIA2 = true;
		}
	}
	
	public void bouton2IA ()
	{
		buttonIA1 = false;
		
		StartCoroutine(WaitForShoot());	
		
		animCanneFinIA = true;
		if (faute)
		{
			tourOrdinateur = true;
			tourJoueur1 = false;
			faute = false;
		}
		else 
		{
			tourJoueur1 = true;
		}
		phaseActuel = PhasesTour.CHANGEMENT;
		buttonIA2 = false;
		getChangeJoueur();
	}
	
	public void getChangeJoueur () // Methode pour lancer le changement de joueur 
	{
		StartCoroutine(WaitForChange());
		changerJoueur = false;
	}
	
	public void getStart() // Méthode permettant de récupérer le nom entrée par l'utilisateur 
	{
		monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.028f);
		monGuiSkin.textField.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
		
		if (!nameValide) // Si le nom n'est pas valide je demande à l'utilisateur d'en rentrer un 
		{
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.2f, Screen.width*0.4f, Screen.height*0.2f),"Entrez votre nom :");
			nameJoueur = GUI.TextField(new Rect(Screen.width*0.31f, Screen.height*0.415f, Screen.width *0.3f, Screen.height*0.08f), nameJoueur, 12);
			if (GUI.Button(new Rect(Screen.width*0.615f, Screen.height*0.405f, Screen.width*0.08f, Screen.height*0.1f),string.Empty, valideName))
			{
				nameValide = true;
			}
		}
		else if (nameValide) // En voyant que le nom est valide on passe au message de bienvenue
		{
			GUI.Label(new Rect(Screen.width*0.34f, Screen.height*0.01f, Screen.width*0.32f, Screen.height*0.2f),nameJoueur + " commence !\nPlace la boule blanche");
			if (start == true && dragging == false)
			{
				StartCoroutine(WaitForStart(1.5f)); // Attente que l'utilsiateur est placé la boule blanche avant d'enclencher le jeu 
			}
		}		
	}
	
	
	public void dragBlanche () // Méthode pour la phase de Drag and Drop
	{
		if (GameObject.Find("plafond")) // Si l'objet plafond chargé, on récupère l'objet pour le supprimer, et on affiche la ligne affichant la trajectoire de la bouleBlanche
		{
			Destroy(GameObject.Find("plafond"));
		}
		
		if (!GameObject.Find("ligneBouleBlanche")) 
		{
			Instantiate(ligneBlanche).name = "ligneBouleBlanche";
		}
		
		monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.055f);
		if (GUI.Button(new Rect(Screen.width*0.745f, Screen.height*0.795f, Screen.width*0.25f, Screen.height*0.2f)," Pret !")) // Bouton pour arrêter le drag and drop et de loader la boule avec une physique à l'aide d'un Rigidbody
		{
			
			Instantiate(plafond).name = "plafond";
			
			if (GameObject.Find("ligneBouleBlanche")) // Et lorsque l'on clique sur pret, on supprime l'objet "ligneBouleBlanche" 
			{
				Destroy(GameObject.Find("ligneBouleBlanche"));
			}
			
			Rigidbody gameObjectsRigidBody = boule0.AddComponent<Rigidbody>(); // Puis la boule se voit attribué un RigidBody, pour qu'il puisse ensuite avoir une physique via unity 
			gameObjectsRigidBody.mass = 1;
			gameObjectsRigidBody.drag = 1;
			gameObjectsRigidBody.angularDrag = 1;

			dragging = false;
			
		}
	}
	
	public void afficherTourJoueur () // Phase ou l'on affiche les infos du joueur1
	{
		monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.028f);
		string boule;
		if (scoreIA.jaune == 1)
		{
			boule = "<color=yellow>jaunes</color>";
		}
		else if (scoreIA.rouge == 1)
		{
			boule = "<color=red>rouges</color>";
		}
		else
		{
			boule = " ";
		}
		
		GUI.Label(new Rect(Screen.width*0.34f, Screen.height*0.01f, Screen.width*0.32f, Screen.height*0.2f),"Tour de " + nameJoueur + "\nJoue les : " + boule);
		
	}
	
	public void afficherTourOrdi () // Phase ou l'on affiche les infos de l'IA
	{
		monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.028f);
		string boule;
		if (scoreIA.jaune == 2)
		{
			boule = "<color=yellow>jaunes</color>";
		}
		else if (scoreIA.rouge == 2)
		{
			boule = "<color=red>rouges</color>";
		}
		else
		{
			boule = " ";
		}
		GUI.Label(new Rect(Screen.width*0.34f, Screen.height*0.01f, Screen.width*0.32f, Screen.height*0.2f),"Tour de Joueur 2\nJoue les : " + boule);
		
	}
	
	IEnumerator WaitForStart(float sec) // Attend le nombre de secondes donné 
	{
		yield return new WaitForSeconds(sec); // Attend avant de commencer le jeu
		if (start) 
		{
			if (phaseActuel == PhasesTour.CHOIXORDI)
			{
				phaseActuel = PhasesTour.CHOIXJOUEUR1;
			}
			else if (phaseActuel == PhasesTour.CHOIXJOUEUR1)
			{
				phaseActuel = PhasesTour.CHOIXORDI;
			}
			else
			{
				phaseActuel = PhasesTour.CHOIXJOUEUR1;
			}
			start = false;
		}
	}
	
	IEnumerator simulateDragIA () {
		if(!GameObject.Find("ligneBouleBlanche"))
		{
			Instantiate(ligneBlanche).name = "ligneBouleBlanche";
		}
		
		yield return new WaitForSeconds(2);
		if (!GameObject.Find("plafond")) 
		{
			Instantiate(plafond).name = "plafond";
		}
		
		if (boule0.rigidbody == null)
		{
			Rigidbody gameObjectsRigidBody = boule0.AddComponent<Rigidbody>();
			gameObjectsRigidBody.mass = 1;
			gameObjectsRigidBody.drag = 1;
			gameObjectsRigidBody.angularDrag = 1;

			dragging = false;
		}
		if (GameObject.Find("ligneBouleBlanche"))
		{
		Destroy(GameObject.Find("ligneBouleBlanche"));
		}
	}
	
	
	IEnumerator ShootBalleJoueur () // Méthode permettant de shoot une fois qu'il a lachée la souris 
	{
		
		if(settings.bruitAct)
		audio.volume = 1;
		else
		audio.volume = 0;
		
		if (!audio.isPlaying) { // Lance le son si le son n'est pas déjà lancée
			audio.Play ();
			yield return new WaitForSeconds (0.15f);
		}
		
		boule0.rigidbody.AddForce(cam.transform.forward * force); // Lancer la boule
		force = 0; // la ramener à 0 Pour que la méthode ne crée pas de bug si le joueur tape deux fois de suite 
		if (faute)
		{
			tourJoueur1 = true;
			tourOrdinateur = false;
			faute = false;
		}
		else
		{
			tourOrdinateur = true;
		}
		phaseActuel = PhasesTour.CHANGEMENT;
		button1 = false;
		
		getChangeJoueur();
	}
	
	IEnumerator WaitForShoot()
	{
		yield return new WaitForSeconds(2f);
		
		calculPuissance();
		
		if (!audio.isPlaying) { // Lance le son si le son n'est pas déjà lancée
			audio.Play ();
			yield return new WaitForSeconds (0.15f);
		}
		boule0.rigidbody.AddForce(cam.transform.forward * forceIA);
		MouseOrbitBillardIA.mouvCamOrdi = false;
	}
	
	IEnumerator WaitForChange()
	{		
		yield return new WaitForSeconds(9f);
		if(phaseActuel == PhasesTour.CHANGEMENT)
		{
			
		if (tourJoueur1) 
		{
			phaseActuel = PhasesTour.CHOIXJOUEUR1;
			tourJoueur1 = false;
		}
		else if (tourOrdinateur) 
		{
			phaseActuel = PhasesTour.CHOIXORDI;
			tourOrdinateur = false;
			
		}
		
	}
}
	
	IEnumerator Wait5SecForBouleBlanche () 
	{
		
		if (joueur1) 
		{
		
			if (scoreIA.rouge == 1 && scoreIA.ScoreR == 0) 
			{
				yield return new WaitForSeconds(5f); // Attend avant de déclarer le vainqueur
				if (dragging == true)
				{
					scoreIA.defaite = true;
				}
				else
				{ 
					scoreIA.victoire = true;
				}
			}
			
			else if (scoreIA.jaune == 1 && scoreIA.ScoreJ == 0) 
			{
				yield return new WaitForSeconds(5f); // Attend avant de déclarer le vainqueur
				if (dragging == true)
				{
					scoreIA.defaite = true;
				}
				else
				{ 
					scoreIA.victoire = true;
				}
			}
			else
			{
				yield return new WaitForSeconds(5f); // Attend avant de déclarer le vainqueur
				scoreIA.defaite = true;
			}
		} 
		else if (ordinateur) 
		{
			phaseActuel = PhasesTour.FIN;
			if (scoreIA.rouge == 2 && scoreIA.ScoreR == 0) 
			{
				yield return new WaitForSeconds(5f); // Attend avant de déclarer le vainqueur
				if (dragging == true)
				{
					scoreIA.victoire = true;
				}
				else
				{ 
					scoreIA.defaite = true;
				}
			}
			
			else if (scoreIA.jaune == 2 && scoreIA.ScoreJ == 0) 
			{
				yield return new WaitForSeconds(5f); // Attend avant de déclarer le vainqueur
				if (dragging == true)
				{
					scoreIA.victoire = true;
				}
				else
				{ 
					scoreIA.defaite = true;
				}
			}
			else
			{
				yield return new WaitForSeconds(2f); // Attend avant de déclarer le vainqueur
				scoreIA.victoire = true;
			}
		}
		if (calculPartie == true)
		{		
		
			if (PlayerPrefs.HasKey("nbrPartieIA")) 
			{
				int nbrPartie = PlayerPrefs.GetInt("nbrPartieIA")+ 1;
				PlayerPrefs.SetInt ("nbrPartieIA", nbrPartie);
			}	
			
			if (scoreIA.victoire == true)
			{
				if (PlayerPrefs.HasKey("nbrPartieIAGagne")) 
				{
					int nbrPartieGagne = PlayerPrefs.GetInt("nbrPartieIAGagne")+ 1;
					PlayerPrefs.SetInt ("nbrPartieIAGagne", nbrPartieGagne);
				}
				
				if (PlayerPrefs.HasKey("nbrPartieIAGagneConsec")) 
				{
					int nbrPartieGagne = PlayerPrefs.GetInt("nbrPartieIAGagneConsec")+ 1;
					PlayerPrefs.SetInt ("nbrPartieIAGagneConsec", nbrPartieGagne);
				}
				
			}
			else if (scoreIA.defaite)
			{
				if (PlayerPrefs.HasKey("nbrPartieIAGagneConsec")) 
				{
					PlayerPrefs.SetInt("nbrPartieIAGagneConsec", 0);
				}
			}	
			
			PlayerPrefs.Save();
				
			calculPartie = false;
		}
	}
	
	private void GetBouleProche() // On recheche la boule la plus proche de la boule blanche
	{
		if (scoreIA.rouge == 2)
		{
			if (scoreIA.ScoreR > 0) // Si le score est supérieur à 0 dans l'attribu rouge 
			{
				GameObject[] balRou = GameObject.FindGameObjectsWithTag ("rouge"); // on récupère tout les objets ayant le tag rouge
				float dist = Mathf.Infinity;
				Vector3 position = boule0.transform.position;
				foreach (GameObject go in balRou) { // et on créer une boucle pour choper la boule la plus proche 
					
					Vector3 diff = go.transform.position - position;
					float curDist = diff.sqrMagnitude;
					
					GetTrouProche(go);
					
					Vector3 diff1 = IAtrou.transform.position - position;
					float curDistTrou = diff1.sqrMagnitude;
					
					if (curDist + curDistTrou < dist) {
						dist = curDist + curDistTrou;
						IAtarget = go;
					}
					
				}
			}
			else if (scoreIA.ScoreR == 0) //S'il c'est égal à 0 on attribue la boule noire comme target
			{
				if (GameObject.FindGameObjectWithTag ("noire")) 
				{
					GameObject boul = GameObject.FindGameObjectWithTag ("noire");
					IAtarget = boul;
				}
			}
		}
		else if (scoreIA.rouge == 1) // de même mais pour les boules jaunes
		{
			GameObject[] balJ = GameObject.FindGameObjectsWithTag ("jaune");
			float dist = Mathf.Infinity;
			Vector3 position = boule0.transform.position;
			foreach (GameObject go in balJ) {

				Vector3 diff = go.transform.position - position;
				float curDist = diff.sqrMagnitude;
				
				
				GetTrouProche(go);
				
				Vector3 diff1 = IAtrou.transform.position - position;
				float curDistTrou = diff1.sqrMagnitude;
				if (curDist + curDistTrou < dist) {
					dist = curDist + curDistTrou;
					IAtarget = go;
				}
				
			}
			if (scoreIA.ScoreJ == 0 && GameObject.FindGameObjectWithTag ("noire")) // Plus de jaunes : la boule noire devient la cible
				IAtarget = GameObject.FindGameObjectWithTag ("noire");
		}
		else // S'il est égal à 0 on calcule la boule la plus proche dans les boules rouges et jaunes
		{
			GameObject[] balJ = GameObject.FindGameObjectsWithTag ("jaune");
			GameObject[] balR = GameObject.FindGameObjectsWithTag ("rouge");
			float dist = Mathf.Infinity;
			Vector3 position = boule0.transform.position;
			foreach (GameObject go in balR) {
				
				Vector3 diff = go.transform.position - position;
				float curDist = diff.sqrMagnitude;
			
				GetTrouProche(go);
				
				Vector3 diff1 = IAtrou.transform.position - position;
				float curDistTrou = diff1.sqrMagnitude;
				
				if (curDist + curDistTrou < dist) {
					dist = curDist + curDistTrou;
					IAtarget = go;
				}
			}
			foreach (GameObject go in balJ) {
				
				Vector3 diff = go.transform.position - position;
				float curDist = diff.sqrMagnitude;
				
				GetTrouProche(go);
				
				Vector3 diff1 = IAtrou.transform.position - position;
				float curDistTrou = diff1.sqrMagnitude;
				
				if (curDist + curDistTrou < dist) {
					dist = curDist + curDistTrou;
					IAtarget = go;
				}
			}
		}
	}
	
	private void GetTrouProche(GameObject targetB) // On recherche le trou le plus proche de la boule passée en argument, récuperée via GetBouleProche
	{
		GameObject[] baltrou = GameObject.FindGameObjectsWithTag ("trouKey");
		
		IAtrou = null; // Seuls les trous de cette boule comptent ; sans trou dans l'angle, on prend le plus proche
		GameObject trouProche = null;
		float distProche = Mathf.Infinity;
		float dist = Mathf.Infinity;
		Vector3 position = targetB.transform.position;
		foreach (GameObject go in baltrou) {
			
			Vector3 diff = go.transform.position - position;
			float curdist = diff.sqrMagnitude;
			if (curdist < distProche)
			{
				distProche = curdist;
				trouProche = go;
			}
			
			Vector3 newDirection = targetB.transform.position - boule0.transform.position;
			newDir = Vector3.RotateTowards(boule0.transform.forward, newDirection, 500, 0);
			
			viseur.transform.position = boule0.transform.position;
			viseur.transform.LookAt(go.transform.position);
			
			Vector3 newDirection1 = go.transform.position - viseur.transform.position;
			
			newDir2 = Vector3.RotateTowards(viseur.transform.forward, newDirection1, 500, 0);			
			
			float angle = Vector3.Angle(newDir, newDir2);
			
			float distBouBou = Vector3.Distance(boule0.transform.position, targetB.transform.position);
			float distBouTrou = Vector3.Distance(boule0.transform.position, go.transform.position);
			
			if(distBouBou < distBouTrou)
			{
				if(angle < 24 && curdist < dist)
				{
					dist = curdist;
					IAtrou = go;
				}
			}
		}
		if (IAtrou == null)
		{
			IAtrou = trouProche;
		}
		if (IAtrou != null)
		{
		Vector3 newDirection1 = IAtrou.transform.position - viseur.transform.position;
		newDir2 = Vector3.RotateTowards(viseur.transform.forward, newDirection1, 500, 0);
		}
	}
	
	private void CalculAngleTir() 
	{
		if (IAtrou != null) 
		{
			angleTir = Vector3.Angle(newDir, newDir2);
		}
		else 
		{
			angleTir = 2;
		}
		
	}
	
	
	void calculPuissance() 
	{
		float distAvecLaCible = Vector3.Distance(boule0.transform.position, IAtarget.transform.position);
		float distTarAvecTrou = Vector3.Distance(IAtarget.transform.position, IAtrou.transform.position);
		
		float distTotalBouTrou = distAvecLaCible + distTarAvecTrou;
		
		if (distTotalBouTrou < 3) 
		{
			if(premiereBouleJoue == false)
			forceIA = 2500;
			else
			forceIA = 1000;
		}
		else if (distTotalBouTrou > 3 && distTotalBouTrou < 6) 
		{
			if(premiereBouleJoue == false)
			forceIA = 5000;
			else
			forceIA = 3000;
		}
		else if (distTotalBouTrou > 6 && distTotalBouTrou < 10) 
		{
			if(premiereBouleJoue == false)
			forceIA = 7000;
			else
			forceIA = 5000;
		}
		else 
		{
			if(premiereBouleJoue == false)
			{
				forceIA = 8000;
			}
			else
			{
				forceIA = 4000;
			}
		}
	
	}
	
	void instantierBoules() // On instantie les boules via cette methode
	{
		
		Instantiate(jaune, new Vector3(4346 * 0.001f, 4390 * 0.001f, 0), Quaternion.Euler(0,0,0));
		
		
		Instantiate(rouge, new Vector3(5208 * 0.001f, 4390 * 0.001f, 494 * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(jaune, new Vector3(5208 * 0.001f, 4390 * 0.001f, 494 * 0.001f), Quaternion.Euler(0,0,0));
		
		Instantiate(jaune, new Vector3(6070 * 0.001f, 4390 * 0.001f, 987 * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(noire, new Vector3(6070 * 0.001f, 4390 * 0.001f, 0), Quaternion.Euler(0,0,0));
		Instantiate(rouge, new Vector3(6070 * 0.001f, 4390 * 0.001f, 987 * 0.001f), Quaternion.Euler(0,0,0));
		
		Instantiate(rouge, new Vector3(6932 * 0.001f, 4390 * 0.001f, 1482 * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(jaune, new Vector3(6932 * 0.001f, 4390 * 0.001f, 494 * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(rouge, new Vector3(6932 * 0.001f, 4390 * 0.001f, 494 * 0.001f), Quaternion.Euler(0,0,0));
		Instantiate(jaune, new Vector3(6932 * 0.001f, 4390 * 0.001f, 1482 * 0.001f), Quaternion.Euler(0,0,0));
		
		Instantiate(jaune, new Vector3(7794 * 0.001f, 4390 * 0.001f, 1974.5f * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(rouge, new Vector3(7794 * 0.001f, 4390 * 0.001f, 987 * -0.001f), Quaternion.Euler(0,0,0));
		Instantiate(rouge, new Vector3(7794 * 0.001f, 4390 * 0.001f, 0 * 0.001f), Quaternion.Euler(0,0,0));
		Instantiate(jaune, new Vector3(7794 * 0.001f, 4390 * 0.001f, 987 * 0.001f), Quaternion.Euler(0,0,0));
		Instantiate(rouge, new Vector3(7794 * 0.001f, 4390 * 0.001f, 1974.5f * 0.001f), Quaternion.Euler(0,0,0));
		
	}
	
}
