using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's state is static, as in the engine: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host's commands, as a player would.</summary>
static class Jeu {
	public static void Demarrer (string scene, string prefs = null) { Host.Start(scene, prefs); }

	public static void Faire (params string[] commandes) {
		foreach (string commande in commandes) Host.Command(commande);
	}

	/// <summary>The control drawn with that text, or that style for a picture button.</summary>
	public static Control Controle (string texte) {
		return Engine.drawn.FirstOrDefault(c => c.text.Trim() == texte || c.style == texte);
	}

	public static bool Affiche (string texte) { return Engine.drawn.Any(c => c.text.Contains(texte)); }

	public static void Cliquer (string texte) {
		Rect r = Controle(texte).rect;
		Faire($"click {(int)(r.x + r.width / 2)} {(int)(r.y + r.height / 2)}");
	}

	/// <summary>Where the object is seen, in pixels from the top-left corner.</summary>
	public static Vector3 Pixel (GameObject go) {
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		return new Vector3(p.x, Screen.height - p.y, 0);
	}

	public static void Glisser (float x1, float y1, float x2, float y2) { Faire($"drag {(int)x1} {(int)y1} {(int)x2} {(int)y2}"); }

	/// <summary>Runs frames until the condition holds, for 15 s of game time at most.</summary>
	public static void Jusqua (Func<bool> condition) {
		for (int i = 0; i < 750 && !condition(); i++) Engine.Frame();
		Assert.True(condition());
	}

	/// <summary>joueur1Vsjoueur2 with both names confirmed and the first turn begun.</summary>
	public static void DeuxJoueurs () {
		Demarrer("joueur1Vsjoueur2");
		Cliquer("valideName");
		Cliquer("valideName");
		Faire("click Pret !", "wait 2");
	}

	/// <summary>joueur1VsIA with the name confirmed and the player's first turn begun.</summary>
	public static void UnJoueur () {
		Demarrer("joueur1VsIA");
		Cliquer("valideName");
		Faire("click Pret !", "wait 2");
	}

	/// <summary>Holds "Shoot !" and lets the shot go.</summary>
	public static void Tirer () { Faire("hold Shoot ! 0.5", "wait 0.5"); }

	/// <summary>1 or 2 for the player whose turn it is in joueur1Vsjoueur2, else 0.</summary>
	public static int Tour () {
		return tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR1 ? 1 : tourJoueur.phaseActuel == tourJoueur.PhasesTour.CHOIXJOUEUR2 ? 2 : 0;
	}

	/// <summary>How many coroutines the engine is running.</summary>
	public static int Coroutines () {
		return ((System.Collections.IList)typeof(Engine).GetField("routines", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;
	}

	public static GameObject Blanche => GameObject.Find("bouleBlanche");

	/// <summary>The view's horizontal direction, along which a shot goes.</summary>
	public static Vector3 Vue () {
		Vector3 f = GameObject.Find("Main Camera").transform.forward;
		return new Vector3(f.x, 0, f.z);
	}
}
