/*
 * Runs a two-player pool-style turn cycle: it racks fifteen balls, has each player enter a name,
 * place the white ball and charge a cue shot, then hands the turn over. Public static flags and
 * phaseActuel carry the game state that FixedUpdate, OnGUI and the coroutines all read and write.
 * Placement in dragBlanche ends by adding a Rigidbody to the white ball. Holding Shoot makes
 * FixedUpdate swing force between about 100 and 10000, and releasing it plays a cue return
 * animation that starts ShootBalleJoueur. After a shot the phase is CHANGEMENT, and WaitForChange
 * picks the next player nine seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tourJoueur : MonoBehaviour
{
    public  static  bool            tirer = true;
    /// <summary>
    /// True while the white ball is being placed. The Pret button in dragBlanche clears it, and
    /// FixedUpdate sets it again when it recreates a missing white ball; while it is true, both
    /// movement flags are forced off.
    /// </summary>
    public  static  bool            dragging = true;
    /// <summary>
    /// Recomputed on every FixedUpdate from the white ball's velocity, the charge state, the menu
    /// and dragging.
    /// </summary>
    public  static  bool            mouvementCanne;
    public  static  bool            mouvementBoule;

    /// <summary>
    /// monte and descend give the direction of the charge swing; every assignment sets them
    /// opposite, so exactly one of them is true.
    /// </summary>
    private         bool            monte = true;

    public  static  bool            premiereBouleJoue;

    /// <summary>
    /// joueur1 and joueur2 mirror the active CHOIXJOUEUR phase, and Wait5SecForBouleBlanche uses
    /// them to decide whose game ended.
    /// </summary>
    public  static  bool            joueur1;
    public  static  bool            joueur2;

    /// <summary>
    /// Set by ShootBalleJoueur to name who plays next; WaitForChange consumes and clears the flag.
    /// </summary>
    public  static  bool            tourJoueur1;
    public  static  bool            tourJoueur2;

    /// <summary>
    /// If this is already set when ShootBalleJoueur runs, the shooter keeps the turn and the flag
    /// is cleared. While the phase is CHANGEMENT it also shows "Faute !".
    /// </summary>
    public  static  bool            faute;

    public  static  PhasesTour      phaseActuel;
    private         bool            start;

    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so this is 1 or 2 and picks the starting
    /// player.
    /// </summary>
    private         int             randnum;

    private         bool            fin;
    /// <summary>
    /// OnGUI runs several times per frame, so this keeps Wait5SecForBouleBlanche from being started
    /// more than once.
    /// </summary>
    private         bool            finLancee;

    /// <summary>
    /// Any code can set this to request a turn change; FixedUpdate then calls getChangeJoueur,
    /// which clears it.
    /// </summary>
    public  static  bool            changerJoueur;

    /// <summary>
    /// True while Shoot is held and force is charging.
    /// </summary>
    public  static  bool            button2ui = false;
    private         bool            button1;
    /// <summary>
    /// Shot strength. It rises at 5000 per second until it passes 10000, falls until it drops below
    /// 100, and is reset to 0 once applied.
    /// </summary>
    private         float           force;
    /// <summary>
    /// Last cue position written during charging, used as the starting point of the return
    /// animation.
    /// </summary>
    private         Vector3         newPos;
    private         bool            descend = false;
    private         bool            animCanneFin;

    /// <summary>
    /// The camera's forward direction is the direction of the shot.
    /// </summary>
    private         GameObject      cam;
    private         GameObject      boule0;
    public          GameObject      boule;
    
    public          GameObject      plafond;
    public          GameObject      jaune;
    public          GameObject      rouge;
    public          GameObject      noire;

    public          GameObject      ligneBlanche;

    public          GUISkin         monGuiSkin;
    public          GUIStyle        valideName;

    public          Texture         imageFond;
    public          Texture         imageBarre;
    public          Texture         imageFondDessous;

    private         bool            nameValide;
    private         bool            nameValide2;
    public static   string          nameJoueur1 = "Joueur 1";
    public static   string          nameJoueur2 = "Joueur 2";

    /// <summary>
    /// When true at game end, the stored games-played counter is raised by one and the flag is
    /// cleared.
    /// </summary>
    public static   bool            calculPartie;

    /// <summary>
    /// Flow: START, then WaitForStart picks CHOIXJOUEUR1 or 2. A shot sets CHANGEMENT, and
    /// WaitForChange goes back to a CHOIXJOUEUR phase. FIN raises fin.
    /// </summary>
    public enum PhasesTour
    {
        START           = 0,
        CHOIXJOUEUR1    = 1,
        CHANGEMENT      = 2,
        CHOIXJOUEUR2    = 3,
        FIN             = 4,
    }

    void Awake()
    {
        cam = GameObject.Find("Cam");

        boule0 = Instantiate(boule) as GameObject;
        boule0.name = "bouleBlanche";

        randnum = UnityEngine.Random.Range(1, 3);

        // Creates the counter at 0 so that the later increment in Wait5SecForBouleBlanche finds
        // the key.
        if (!PlayerPrefs.HasKey("nbrPartie2J"))
        {
            PlayerPrefs.SetInt("nbrPartie2J", 0);
        }
        PlayerPrefs.Save();
    }


    // Use this for initialization
    void Start()
    {
        dragging = true;
        // Static fields keep their values across scene loads, so the turn flags are reset here
        // before the balls are racked.
        premiereBouleJoue = faute = tourJoueur1 = tourJoueur2 = false;
        instantierBoules();

        phaseActuel = PhasesTour.START;
    }

    void FixedUpdate()
    {
        // If the white ball has been destroyed, it is recreated and placement starts again. The
        // plafond is removed and the guide line shown, as in dragBlanche.
        if (boule0 == null)
        {
            dragging = true;
            boule0 = Instantiate(boule) as GameObject;
            boule0.name = "bouleBlanche";
            GameObject plaf = GameObject.Find("plafond");
            Destroy(plaf);
            if (!GameObject.Find("ligneBouleBlanche")){
                GameObject lign = Instantiate(ligneBlanche) as GameObject;
                lign.name = "ligneBouleBlanche";
            }
        }

        // Reapplies the per-phase flags on every physics step. CHANGEMENT hides the shot panel.
        switch (phaseActuel)
	    {
	    case PhasesTour.START:
                start = true;
                break;

	    case PhasesTour.CHOIXJOUEUR1:
            joueur1 = true;
            joueur2 = false;
            button1 = true;
            break;

	    case PhasesTour.CHOIXJOUEUR2:
            joueur2 = true;
            joueur1 = false;
            button1 = true;
            break;

        case PhasesTour.CHANGEMENT:
            button1 = false;
            break;

            case PhasesTour.FIN:
                fin = true;
                start = false;
                break;
	    }

        if (button2ui)
        {
            GameObject canne = GameObject.Find("Canne");

            // The cue slides back with force; for example, force 5000 gives z = 5.1 + 0.6 = 5.7,
            // and force 10000 gives 6.3.
            float z = 5.1f;
            z += force * 0.00012f;

            // Past 10000 the charge starts falling, and below 100 it climbs again, so holding the
            // button swings force back and forth.
            if (force > 10000)
            {
                monte = false;
                descend = true;
            }
            if (force < 100)
            {
                descend = false;
                monte = true;
                
            }

            // Both branches add 5000 per second; a 0.02 s step adds 100.
            if (monte && !descend)
            {
                if (force > 7000)
                {
                    force += 5000f * Time.deltaTime;
                }
                else
                {
                    force += 2500f * 2 * Time.deltaTime;
                }
            }
            if (descend && !monte)
            {
                    force -= 2500f * 2 * Time.deltaTime;
            }
            
            if (canne != null)
            {
                newPos = new Vector3(0f, 1.2f, z);
                canne.transform.localPosition = newPos;
            }
        }

        // After release, the cue moves back toward 5.1 at 30 units per second. From z = 5.7 that
        // takes 0.02 s of steps.
        if (animCanneFin)
        {
            GameObject canne = GameObject.Find("Canne");
            float resetZ = 5.1f;

            // Clamping to exactly resetZ is what lets the equality test below succeed and fire the
            // shot.
            if (newPos.z > resetZ)
            {
                newPos.z -= 30f * Time.deltaTime;
            }
            else
                newPos.z = resetZ;

            canne.transform.localPosition = newPos;

            if (canne.transform.localPosition.z == resetZ)
            {
                StartCoroutine(ShootBalleJoueur());
                animCanneFin = false;
                button1 = false;
            }
        }

        if (boule0 != null)
        {
            // The Rigidbody exists only after Pret is pressed in dragBlanche, so velocity is read
            // only once placement is done.
            if (boule0.rigidbody)
            {
                // While the white ball moves on any axis, the cue is locked.
                if(Mathf.Abs(boule0.rigidbody.velocity.z) > 0.01f || Mathf.Abs(boule0.rigidbody.velocity.y) > 0.01f || Mathf.Abs(boule0.rigidbody.velocity.x) > 0.01f)
                {
                    mouvementCanne = false;
                }
                else
                {
                    if ((Mathf.Abs(boule0.rigidbody.velocity.z) < 0.01f || Mathf.Abs(boule0.rigidbody.velocity.y) < 0.01f || Mathf.Abs(boule0.rigidbody.velocity.x) < 0.01f) && !button2ui)
                    {
                        mouvementCanne = true;
                        mouvementBoule = true;
                    }
                    else if (button2ui)
                    {
                        mouvementBoule = false;
                    }
                    else
                    {
                        mouvementBoule = true;
                        mouvementCanne = true;
                    }
                }
            }
        }

        //RAPPELS POUR LES MOUVEMENTS DE LA BOULE ET DE LA CANNE ABONDANT ; CETTE FOIS POUR LE MENU
        if (settings.menuOn)
        {
            mouvementBoule = false;
            mouvementCanne = false;
        }

        // getChangeJoueur clears changerJoueur, so each request starts only one WaitForChange.
        if (changerJoueur)
        {
            getChangeJoueur();
        }
        
        // Checked last so that placement overrides every movement flag set above.
        if (dragging)
        {
            mouvementBoule = false;
            mouvementCanne = false;
        }
    }

    void OnGUI()
    {
        GUI.skin = monGuiSkin;
        // Font sizes follow screen width; at 1920 px, buttons are 58 (57.6 rounded) and labels 54
        // (53.76 rounded).
        monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);
        monGuiSkin. label.fontSize = Mathf.RoundToInt(Screen.width * 0.028f);

        if (dragging)
        {
            // White ball placement during a player turn, unless the menu is open.
            if (phaseActuel == PhasesTour.CHOIXJOUEUR1 || phaseActuel == PhasesTour.CHOIXJOUEUR2)
            {
                if (!settings.menuOn)
                {
                    dragBlanche();
                }
            }

            if (phaseActuel == PhasesTour.FIN)
                dragging = true;

            // At game start, placement is offered only after both names are validated.
            if (start)
                if (!settings.menuOn)
                    if (nameValide && nameValide2)
                        dragBlanche();
        }

        if (start)
            if (!settings.menuOn)
                getStart();

        if (!settings.menuOn)
        {
            if (phaseActuel == PhasesTour.CHOIXJOUEUR1)
            {
                afficherTourJoueur1();
            }

            if (phaseActuel == PhasesTour.CHOIXJOUEUR2)
            {
                afficherTourJoueur2();
            }
        }

        // The shot panel appears only once placement is finished and outside CHANGEMENT.
        if (button1)
            if (!dragging)
                if (phaseActuel != PhasesTour.CHANGEMENT)
                    if (!settings.menuOn)
                        bouton1Joueur();

        if(faute)
            if (phaseActuel == PhasesTour.CHANGEMENT)
                GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.86f, Screen.width * 0.15f, Screen.height * 0.1f), "Faute !");

        // At game end, both movement flags and the shot panel are turned off on every GUI pass,
        // and the result coroutine is started once.
        if(fin)
        {
            mouvementCanne = false;
            mouvementBoule = false;
            button1 = false;
            monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.022f);
            if (!settings.menuOn)
                GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.02f, Screen.width * 0.3f, Screen.height * 0.15f), "Fin de la partie !\nLa boule noire est rentrée.");
            if (!finLancee)
                StartCoroutine(Wait5SecForBouleBlanche());
            finLancee = true;
        }
    }

    public void bouton1Joueur()
    {
        if(phaseActuel != PhasesTour.CHANGEMENT)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.325f, Screen.height * 0.74f, Screen.width * 0.35f, Screen.height * 0.25f), imageFondDessous, ScaleMode.StretchToFill);
            // The fill width is force/28571 of the screen, so force 10000 gives about 0.35, the
            // width of the frame drawn around it.
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.74f, Screen.width * force/28571, Screen.height * 0.25f), imageBarre, ScaleMode.StretchToFill);
            GUI.DrawTexture(new Rect(Screen.width * 0.325f, Screen.height * 0.74f, Screen.width * 0.35f, Screen.height * 0.25f), imageFond, ScaleMode.StretchToFill);

            monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.055f);
            // RepeatButton returns true on each GUI pass while held. The second clause catches the
            // mouse release even when the pointer has left the button.
            if ((GUI.RepeatButton(new Rect(Screen.width * 0.745f, Screen.height * 0.795f, Screen.width * 0.25f, Screen.height * 0.2f)," Shoot !")) || (button2ui && Input.GetMouseButtonUp(0)))
            {
                button2ui = true;


                // Release stops charging and starts the cue return in FixedUpdate, which then
                // calls ShootBalleJoueur.
                if (Input.GetMouseButtonUp(0))
                {
                    button2ui = false;
                    animCanneFin = true;
                }
            }
        }
    }

    public IEnumerator ShootBalleJoueur()
    {
        
        // Sound on or off is applied as volume 1 or 0 rather than by skipping playback.
        if (settings.bruitAct)
        {
            audio.volume = 1f;
        }
        else
        {
            audio.volume = 0f;
        }
        if (!audio.isPlaying)
        {
            // The 0.15 s wait happens only when the sound starts here, so the hit follows the cue
            // sound.
            audio.Play();
            yield return new WaitForSeconds(.15f);
        }
        // Pushes the white ball along the camera's forward direction with the charged force, then
        // resets the charge for the next turn.
        boule0.rigidbody.AddForce(cam.transform.forward * force);
        force = 0f;
        
        // Normally the turn passes to the other player; a pending faute gives it back to the
        // shooter instead.
        if (phaseActuel == PhasesTour.CHOIXJOUEUR1)
        {
            if (faute)
            {
                tourJoueur1 = true;
                faute = false;
            }
            else
                tourJoueur2 = true;
        }
        else if (phaseActuel == PhasesTour.CHOIXJOUEUR2)
        {
            if (faute)
            {
                tourJoueur2 = true;
                faute = false;
            }
            else
                tourJoueur1 = true;

        }
        // CHANGEMENT hides the shot panel, and getChangeJoueur schedules the switch nine seconds
        // later.
        phaseActuel = PhasesTour.CHANGEMENT;
        getChangeJoueur();
        button1 = false;
    }


    public void getChangeJoueur()
    {
        // The phase switch happens later in the coroutine; changerJoueur is cleared at once.
        StartCoroutine(WaitForChange());
        changerJoueur = false;
    }

    /// <summary>
    /// Drawn each GUI pass during START. First player 1's name is taken, then player 2's (12
    /// characters at most, confirmed with the valideName button), then the starting player is
    /// announced.
    /// </summary>
    public void getStart()
    {
        monGuiSkin.label.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
        monGuiSkin.textField.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);

        if (!nameValide)
        {
            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.2f), "Entrez le nom du \nJoueur 1 :");

            nameJoueur1 = GUI.TextField(new Rect(Screen.width * 0.31f, Screen.height * 0.415f, Screen.width * 0.3f, Screen.height * 0.08f), nameJoueur1, 12);

            if (GUI.Button(new Rect(Screen.width * 0.615f, Screen.height * 0.405f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, valideName))
            {
                nameValide = true;
            }
        }
        else
        {
            if (!nameValide2 && nameValide)
            {
                GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height * 0.2f), "Entrez le nom du \nJoueur 2 :");

                nameJoueur2 = GUI.TextField(new Rect(Screen.width * 0.31f, Screen.height * 0.415f, Screen.width * 0.3f, Screen.height * 0.08f), nameJoueur2, 12);

                if (GUI.Button(new Rect(Screen.width * 0.615f, Screen.height * 0.405f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, valideName))
                {
                    nameValide2 = true;
                }
            }
            else
            {
                if (nameValide && nameValide2)
                {
                    if (randnum == 1)
                        GUI.Label(new Rect(Screen.width * 0.34f, Screen.height * 0.01f, Screen.width * 0.32f, Screen.height * 0.2f), nameJoueur1 + " commence !\nPlace la boule blanche");
                    else if (randnum == 2)
                        GUI.Label(new Rect(Screen.width * 0.34f, Screen.height * 0.01f, Screen.width * 0.32f, Screen.height * 0.2f), nameJoueur2 + " commence !\nPlace la boule blanche");

                    // Once the white ball is placed, WaitForStart moves to the starter's phase
                    // after 1.5 s.
                    if (start)
                        if (!dragging)
                            StartCoroutine(WaitForStart());
                }
            }
        }

        
    }

    /// <summary>
    /// During placement, the plafond is removed and the guide line shown. Pret puts the plafond
    /// back, removes the line and makes the white ball physical.
    /// </summary>
    public void dragBlanche()
    {
        if (GameObject.Find("plafond"))
        {
            Destroy(GameObject.Find("plafond"));
        }
        if (!GameObject.Find("ligneBouleBlanche"))
        {
            GameObject lign = Instantiate(ligneBlanche) as GameObject;
            lign.name = "ligneBouleBlanche";
        }

        monGuiSkin.button.fontSize = Mathf.RoundToInt(Screen.width * 0.055f);
        if (GUI.Button(new Rect(Screen.width * 0.745f, Screen.height * 0.795f, Screen.width * 0.25f, Screen.height * 0.2f), " Pret !"))
        {
            GameObject plaf = Instantiate(plafond) as GameObject;
            plaf.name = "plafond";
            if (GameObject.Find("ligneBouleBlanche"))
            {
                Destroy(GameObject.Find("ligneBouleBlanche"));
            }
            
            // Adding the Rigidbody hands the ball to physics, which FixedUpdate then watches
            // through its velocity.
            Rigidbody bb = boule0.AddComponent<Rigidbody>();
            bb.mass = 1;
            bb.drag = 1;
            bb.angularDrag = 1;
            dragging = false;
        }
    }

    /// <summary>
    /// score.jaune or score.rouge equal to 1 means player 1 owns that colour. The label uses
    /// rich-text colour tags, and shows a blank until a colour is assigned.
    /// </summary>
    public void afficherTourJoueur1()
        {
            string couleur;
            if(score.jaune == 1)
                couleur = "<color=yellow>jaunes</color>";
            else if(score.rouge == 1)
                couleur = "<color=red>rouges</color>";
            else
                couleur = " ";
            GUI.Label(new Rect(Screen.width * 0.34f, Screen.height * 0.01f, Screen.width * 0.32f, Screen.height * 0.2f), "Tour de " + nameJoueur1 + "\nJoue les : " + couleur);
        }

    /// <summary>
    /// Same as afficherTourJoueur1, with colour ownership tested against 2.
    /// </summary>
    public void afficherTourJoueur2()
        {
            string couleur;
            if(score.jaune == 2)
                couleur = "<color=yellow>jaunes</color>";
            else if(score.rouge == 2)
                couleur = "<color=red>rouges</color>";
            else
                couleur = " ";
            GUI.Label(new Rect(Screen.width * 0.34f, Screen.height * 0.01f, Screen.width * 0.32f, Screen.height * 0.2f), "Tour de " + nameJoueur2 + "\nJoue les : " + couleur);
		}

    /// <summary>
    /// Decides the result after the black ball goes in, based on whose turn it is. For the current
    /// player, if their colour's score is 0 and the white ball isn't being replaced (dragging
    /// false) after 5 s, they win; otherwise they lose.
    /// </summary>
    IEnumerator Wait5SecForBouleBlanche()
    {
        // Outcome flags for player 1 are set as they read.
        if (joueur1)
        {
            if (score.rouge == 1 && score.ScoreR == 0)
            {
                yield return new WaitForSeconds(5f);
                if (dragging)
                {
                    score.defaite = true;
                }
                else
                    score.victoire = true;
            }
            else if (score.jaune == 1 && score.ScoreJ == 0)
            {
                yield return new WaitForSeconds(5f);
                if (dragging)
                {
                    score.defaite = true;
                }
                else
                    score.victoire = true;
            }
            else
            {
                yield return new WaitForSeconds(5f);
                score.defaite = true;
            }
        }
        else if (joueur2)
        {
            // For player 2 the branches mirror player 1's with victoire and defaite swapped. The
            // fallback waits 2 s instead of 5.
            if (score.rouge == 2 && score.ScoreR == 0)
            {
                yield return new WaitForSeconds(5f);
                if (dragging)
                {
                    score.victoire = true;
                }
                else
                    score.defaite = true;
            }
            else if (score.jaune == 2 && score.ScoreJ == 0)
            {
                yield return new WaitForSeconds(5f);
                if (dragging)
                {
                    score.victoire = true;
                } 
                else
                    score.defaite = true;
            }
            else
            {
                yield return new WaitForSeconds(2f);
                score.victoire = true;
            }
        }

        // The counter is raised only if calculPartie is set, and the flag is then cleared so one
        // game counts once.
        if (calculPartie)
        {
            if (PlayerPrefs.HasKey("nbrPartie2J"))
            {
                int nbrPartie = PlayerPrefs.GetInt("nbrPartie2J") + 1;
                PlayerPrefs.SetInt("nbrPartie2J", nbrPartie);
            }
            PlayerPrefs.Save();
            calculPartie = false;
        }
    }

    IEnumerator WaitForStart()
    {
        yield return new WaitForSeconds(1.5f);
        // If start was cleared during the wait, no phase is chosen.
        if (start)
        {
            if (randnum == 1)
                phaseActuel = PhasesTour.CHOIXJOUEUR1;
            else
                phaseActuel = PhasesTour.CHOIXJOUEUR2;
        }

        start = false;    
    }

    /// <summary>
    /// Nine seconds after a shot, the phase goes to whichever player was flagged, and that flag is
    /// cleared. With neither flag set, the phase stays CHANGEMENT.
    /// </summary>
    IEnumerator WaitForChange()
    {
        yield return new WaitForSeconds(9f);
        if (phaseActuel == PhasesTour.CHANGEMENT)
        {
            if (tourJoueur1)
            {
                phaseActuel = PhasesTour.CHOIXJOUEUR1;
                tourJoueur1 = false;
            }
            else if (tourJoueur2)
            {
                phaseActuel = PhasesTour.CHOIXJOUEUR2;
                tourJoueur2 = false;
            }
        }
    }

    /// <summary>
    /// Racks fifteen balls in rows of 1 to 5 along x, 0.862 apart, with seven yellow, seven red and
    /// the black in the middle of the third row.
    /// </summary>
    void instantierBoules()
    {
        Instantiate(jaune, new Vector3(4.346f, 4.39f, 0f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(5.208f, 4.39f, -0.494f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(5.208f, 4.39f, 0.494f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(6.07f, 4.39f, -0.987f), Quaternion.Euler(0, 0, 0));
        Instantiate(noire, new Vector3(6.07f, 4.39f, 0f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(6.07f, 4.39f, 0.987f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(6.932f, 4.39f, -1.482f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(6.932f, 4.39f, -0.494f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(6.932f, 4.39f, 0.494f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(6.932f, 4.39f, 1.482f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(7.794f, 4.39f, -1.9745f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(7.794f, 4.39f, -0.987f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge,  new Vector3(7.794f, 4.39f, 0f), Quaternion.Euler(0, 0, 0));
        Instantiate(jaune, new Vector3(7.794f, 4.39f, 0.987f), Quaternion.Euler(0, 0, 0));
        Instantiate(rouge, new Vector3(7.794f, 4.39f, 1.9745f), Quaternion.Euler(0, 0, 0));
    }
}
