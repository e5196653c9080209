/*
 * Runs the in-game menu in both game scenes, each test once per InlineData scene. The tests cover
 * settings and help, audio, cloth colour, the bug-report mail, confirmations, the top view and the
 * 16:9 viewport. Controls are clicked by their text or style through Jeu. Checks read drawn
 * controls, static settings and PlayerPrefs. Tests that call Application.LoadLevel wait a few
 * frames before reading the new scene's objects, since the load happens at the end of a frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuDeJeuTests {
	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void LeBoutonReglagesOuvreLeMenuEtLeBoutonAideLAide (string scene) {
		Jeu.Demarrer(scene);
		Jeu.Cliquer("settingsImage");
		Assert.NotNull(Jeu.Controle("Options"));
		Jeu.Cliquer("settingsImage");
		Assert.Null(Jeu.Controle("Options"));
		Jeu.Cliquer("HtpImage");
		Assert.True(Jeu.Affiche("\"1 Joueur\" permet"));
		Jeu.Cliquer("nextButton");
		Assert.True(Jeu.Affiche("\"2 Joueurs\" permet"));
		Jeu.Faire("click X");
		Assert.False(Jeu.Affiche("permet"));
		Assert.False(settings.menuOn);
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void LesReglagesAudioChangentLaMusiqueEtLesBruitages (string scene) {
		Jeu.Demarrer(scene);
		AudioSource musique = GameObject.Find("music").audio;
		Jeu.Cliquer("settingsImage");
		Jeu.Faire("click Options", "click Audio");
		Rect curseur = Engine.drawn.Single(c => c.kind == "Slider").rect;
		// The click lands at three quarters of the slider's width; the range 0.74..0.76 allows for
		// the pixel lost to the int cast.
		Jeu.Faire($"click {(int)(curseur.x + curseur.width * 0.75f)} {(int)(curseur.y + 5)}", "wait 0.02");
		Assert.InRange(music.volume, 0.74f, 0.76f);
		Assert.Equal(music.volume, musique.volume);
		// SonStyle2 mutes the music and SonStyle sets it to 0.25, each seen on the music object
		// one frame later.
		Jeu.Cliquer("SonStyle2");
		Jeu.Faire("wait 0.02");
		Assert.Equal(0, musique.volume);
		Jeu.Cliquer("SonStyle");
		Jeu.Faire("wait 0.02");
		Assert.Equal(0.25f, musique.volume);
		Jeu.Faire("click Non");
		Assert.False(settings.bruitAct);
		Jeu.Faire("click Oui");
		Assert.True(settings.bruitAct);
		Jeu.Faire("click X");
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("VolumeMusic"));
		// Resetting the static volume to 1 before the reload means the 0.25 read afterwards can
		// only come from the saved VolumeMusic.
		music.volume = 1;
		Application.LoadLevel(scene);
		Jeu.Faire("wait 0.04");
		Assert.Equal(0.25f, GameObject.Find("music").audio.volume);
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void LaCouleurDuTapisTourneEtRevientAuChargement (string scene) {
		Color[] couleurs = {
			new Color32 { r = 0, g = 118, b = 17, a = 255 }, new Color32 { r = 0, g = 50, b = 118, a = 255 },
			new Color32 { r = 118, g = 100, b = 0, a = 255 }, new Color32 { r = 107, g = 0, b = 0, a = 255 } };
		Jeu.Demarrer(scene);
		Material tapis = GameObject.FindGameObjectWithTag("table").renderer.materials[2];
		Jeu.Cliquer("settingsImage");
		Jeu.Faire("click Options");
		// Each click steps to the next of four colours, click i giving couleurs[i % 4], so the
		// fifth click shows couleurs[1] again. The reload keeps that colour.
		for (int i = 1; i <= 5; i++) {
			Jeu.Faire("click Changer la couleur du tapis");
			Assert.Equal(couleurs[i % 4], tapis.color);
		}
		Assert.Contains("materials (255, 255, 255) (255, 255, 255) (0, 50, 118)", Host.Command("screen"));
		Application.LoadLevel(scene);
		Jeu.Faire("wait 0.04");
		Assert.Equal(couleurs[1], GameObject.FindGameObjectWithTag("table").renderer.materials[2].color);
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void SignalerUnProblemeOuvreUnMailAvecLaMachine (string scene) {
		Jeu.Demarrer(scene);
		Jeu.Cliquer("settingsImage");
		Jeu.Faire("click Options");
		StringWriter sortie = new StringWriter();
		TextWriter avant = Console.Out;
		// Application.OpenURL prints the link to the console here, so the output is captured and
		// restored in finally even if the click throws.
		Console.SetOut(sortie);
		try {
			Jeu.Faire("click Signaler un problème");
		} finally {
			Console.SetOut(avant);
		}
		Assert.StartsWith("[OpenURL] mailto:", sortie.ToString());
		string url = sortie.ToString().Trim().Substring("[OpenURL] ".Length);
		Assert.Contains("?subject=Signaler%20un%20probl%C3%A8me%20%2F%20Bug&body=Ecrivez%20votre%20message", url);
		Assert.DoesNotContain("+", url);
		Assert.DoesNotContain(" ", url);
		Assert.Contains("\n\nModel: " + SystemInfo.deviceModel + "\n\nOS: " + SystemInfo.operatingSystem + "\n\n", Uri.UnescapeDataString(url));
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void MenuPrincipalEtRecommencerDemandentConfirmation (string scene) {
		Jeu.Demarrer(scene);
		Jeu.Cliquer("settingsImage");
		Jeu.Faire("click Menu Principal");
		Assert.True(Jeu.Affiche("Confirmer ?"));
		Jeu.Faire("click non");
		Assert.False(Jeu.Affiche("Confirmer ?"));
		Assert.NotNull(Jeu.Controle("Options"));
		GameObject partie = GameObject.Find("jeu");
		int pubs = Advertisement.shown;
		// Recommencer then Oui shows an ad and reloads the same scene, destroying the old jeu
		// object so that it equals null.
		Jeu.Faire("click Recommencer", "click Oui", "wait 0.02");
		Assert.Equal(pubs + 1, Advertisement.shown);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.True(partie == null);
		Jeu.Cliquer("settingsImage");
		Jeu.Faire("click Menu Principal", "click Oui");
		Assert.Equal(pubs + 2, Advertisement.shown);
		Assert.Equal("menuPrincipal", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void LaVueDuDessusBloqueLeMouvementJusquauRetour (string scene) {
		bool ia = scene == "joueur1VsIA";
		if (ia) Jeu.UnJoueur(); else Jeu.DeuxJoueurs();
		Camera principale = GameObject.Find("Main Camera").camera, dessus = GameObject.Find("Camera du dessus").camera;
		Jeu.Cliquer("stylet");
		Jeu.Faire("wait 0.1");
		Assert.True(dessus.enabled);
		Assert.False(principale.enabled);
		Assert.True(settings.menuOn);
		Assert.False(ia ? tourJoueurIA.mouvementBoule : tourJoueur.mouvementBoule);
		Assert.Equal(MouseOrbitBillard.distance + 10, dessus.transform.position.y);
		Jeu.Cliquer("stylet");
		Jeu.Faire("wait 0.1");
		Assert.True(principale.enabled);
		Assert.False(dessus.enabled);
		Assert.True(ia ? tourJoueurIA.mouvementBoule : tourJoueur.mouvementBoule);
	}

	[Theory]
	[InlineData("joueur1Vsjoueur2")]
	[InlineData("joueur1VsIA")]
	public void LaVueEstCentreeEn16Sur9EtCamSuitLaCamera (string scene) {
		try {
			// At 1024x768 a 16:9 picture is 576 px high, 0.75 of the screen, leaving 0.125 above
			// and below. At 2560x1080 it is 1920 px wide, 0.75, with 0.125 at each side.
			Screen.SetResolution(1024, 768, true);
			Jeu.Demarrer(scene);
			Rect r = Camera.main.rect;
			Assert.Equal(new[] { 0f, 0.125f, 1f, 0.75f }, new[] { r.x, r.y, r.width, r.height }, new Proche());
			Assert.Contains("camera on viewport (0.000, 0.125, 1.000, 0.750)", Host.Command("screen"));
			Screen.SetResolution(2560, 1080, true);
			Jeu.Demarrer(scene);
			r = Camera.main.rect;
			Assert.Equal(new[] { 0.125f, 0f, 0.75f, 1f }, new[] { r.x, r.y, r.width, r.height }, new Proche());
		} finally {
			// Screen is static, so 1280x720 is put back even when an assert fails.
			Screen.SetResolution(1280, 720, true);
		}
		// Cam takes Main Camera's y and z angles with x kept at 0.
		Vector3 camera = GameObject.Find("Main Camera").transform.eulerAngles, cam = GameObject.Find("Cam").transform.eulerAngles;
		Assert.NotEqual(0, camera.x);
		Assert.Equal(new Vector3(0, camera.y, camera.z), cam);
	}

	class Proche : System.Collections.Generic.IEqualityComparer<float> {
		public bool Equals (float a, float b) { return Math.Abs(a - b) < 1e-4f; }
		/// <summary>
		/// Equality within 1e-4 can't hash by value, so every float hashes to 0.
		/// </summary>
		public int GetHashCode (float f) { return 0; }
	}
}
