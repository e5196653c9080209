/*
 * Plays the two-player scene through Jeu's helpers, which send text commands to the host and read
 * back the controls the engine has drawn. After each step the tests check the game's static state.
 * Each test starts the scene anew through Jeu.Demarrer or Jeu.DeuxJoueurs. Jeu.Tour gives 1 or 2
 * for the player to shoot, so 3 - a is the other player.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class DeuxJoueursTests {
	[Fact]
	public void LesNomsSontSaisisEtUnJoueurAuHasardCommence () {
		Jeu.Demarrer("joueur1Vsjoueur2");
		Jeu.Faire("type Alice");
		Jeu.Cliquer("valideName");
		Assert.True(Jeu.Affiche("Joueur 2 :"));
		Jeu.Faire("type BobAuNomTresLong");
		Jeu.Cliquer("valideName");
		Assert.Equal("Alice", tourJoueur.nameJoueur1);
		// The second name is expected cut to its first 12 characters: BobAuNomTresLong has 16,
		// leaving BobAuNomTres.
		Assert.Equal("BobAuNomTres", tourJoueur.nameJoueur2);
		// Who starts is drawn at random, so the test notes which announcement is shown and expects
		// the turn to match it.
		bool alice = Jeu.Affiche("Alice commence !");
		Assert.True(alice || Jeu.Affiche("BobAuNomTres commence !"));
		Jeu.Faire("click Pret !", "wait 2");
		Assert.Equal(alice ? 1 : 2, Jeu.Tour());
		Assert.True(Jeu.Affiche("Tour de " + (alice ? "Alice" : "BobAuNomTres")));
	}

	[Fact]
	public void LaBlancheSePlaceDansSaZoneSansTournerLaVuePuisEntreEnJeu () {
		Jeu.Demarrer("joueur1Vsjoueur2");
		Jeu.Cliquer("valideName");
		Jeu.Cliquer("valideName");
		GameObject boule = Jeu.Blanche;
		Vector3 p = Jeu.Pixel(boule), vue = GameObject.Find("Main Camera").transform.position;
		// A short drag that starts on the ball moves the ball but not the view. Its height stays
		// 4.39 and z stays within -5.72..-0.1, while xX stays 90 and the camera keeps its place.
		Jeu.Glisser(p.x, p.y, p.x + 40, p.y);
		Vector3 placee = boule.transform.position;
		Assert.Equal(4.39f, placee.y);
		Assert.InRange(placee.z, -5.72f, -0.1f);
		Assert.Equal(90f, MouseOrbitBillard.xX);
		Assert.Equal(vue, GameObject.Find("Main Camera").transform.position);
		p = Jeu.Pixel(boule);
		// A drag far past the zone leaves the ball on its edge: z = -5.72, with x between -13.35
		// and -7.68.
		Jeu.Glisser(p.x, p.y, p.x + 900, p.y + 300);
		Assert.Equal(-5.72f, boule.transform.position.z);
		Assert.InRange(boule.transform.position.x, -13.35f, -7.68f);
		Assert.Null(boule.rigidbody);
		Jeu.Faire("click Pret !");
		Assert.NotNull(boule.rigidbody);
		Assert.False(tourJoueur.dragging);
	}

	[Fact]
	public void GlisserTourneLaVueEtLaCanneSuitLaBoule () {
		Jeu.DeuxJoueurs();
		Jeu.Faire("drag 300 300 500 300");
		Assert.NotEqual(90f, MouseOrbitBillard.xX);
		Transform camera = GameObject.Find("Main Camera").transform, canne = GameObject.Find("porteCanne").transform;
		Vector3 boule = Jeu.Blanche.transform.position;
		Assert.Equal(MouseOrbitBillard.distance, Vector3.Distance(camera.position, boule), 3);
		Assert.True(Vector3.Angle(camera.forward, boule - camera.position) < 0.1f);
		Assert.Equal(boule, canne.position);
		// The cue faces away from the view, its yaw being xX - 180 wrapped into 0..360. The second
		// modulo undoes C#'s negative remainders: xX = 100 gives -80, then 280.
		Assert.Equal(((MouseOrbitBillard.xX - 180) % 360 + 360) % 360, canne.eulerAngles.y, 3);
	}

	[Fact]
	public void TirerPousseLaBlancheSelonLaVuePuisLeTourChange () {
		Jeu.DeuxJoueurs();
		int tireur = Jeu.Tour();
		// Holding Shoot ! for 1 s fills the power bar past 100 pixels.
		Jeu.Faire("drag 300 300 400 300", "hold Shoot ! 1");
		Assert.True(Jeu.Controle("imageBarre").rect.width > 100);
		Jeu.Faire("wait 0.5");
		Vector3 vitesse = Jeu.Blanche.rigidbody.velocity;
		Assert.True(vitesse.magnitude > 10);
		Assert.True(Vector3.Angle(vitesse, Jeu.Vue()) < 0.5f);
		Jeu.Faire("wait 9");
		Assert.Equal(3 - tireur, Jeu.Tour());
	}

	[Fact]
	public void EmpocherDonneLaCouleurGardeLeTourOuFaitUneFaute () {
		Jeu.DeuxJoueurs();
		int a = Jeu.Tour();
		Jeu.Tirer();
		Jeu.Faire("pot rouge");
		Assert.Equal(a, score.rouge);
		Assert.Equal(3 - a, score.jaune);
		Jeu.Faire("wait 0.5");
		// The red count drops from 7 to 6 only between 0.5 and 1.1 s after the pot.
		Assert.Equal(7, score.ScoreR);
		Jeu.Faire("wait 0.6");
		Assert.Equal(6, score.ScoreR);
		Jeu.Faire("wait 8.5");
		Assert.Equal(a, Jeu.Tour());
		Jeu.Tirer();
		Jeu.Faire("pot rouge", "wait 9.5");
		Assert.Equal(a, Jeu.Tour());
		Jeu.Tirer();
		// Potting the other colour is a fault: the turn passes and yellow's count drops to 6.
		Jeu.Faire("pot jaune");
		Assert.True(Jeu.Affiche("Faute !"));
		Jeu.Faire("wait 9.5");
		Assert.Equal(3 - a, Jeu.Tour());
		Assert.Equal(6, score.ScoreJ);
		GameObject blanche = Jeu.Blanche;
		Jeu.Tirer();
		// Potting the white hands the turn back to a, who places a new white. After 1.2 s the old
		// ball is destroyed, so it compares equal to null.
		Jeu.Faire("pot blanche");
		Assert.Equal(a, Jeu.Tour());
		Assert.True(tourJoueur.dragging);
		Jeu.Faire("wait 1.2");
		Assert.True(blanche == null);
		Assert.NotNull(Jeu.Blanche);
		Assert.NotNull(Jeu.Controle("Pret !"));
	}

	[Fact]
	public void LeJoueur2QuiEmpocheLesRougesDuJoueur1LuiDonneLeTour () {
		Jeu.DeuxJoueurs();
		Jeu.Tirer();
		// Whoever shoots, this pot leaves red to player 1: player 1 pots red, player 2 pots
		// yellow.
		Jeu.Faire(tourJoueur.joueur1 ? "pot rouge" : "pot jaune", "wait 9.5");
		Assert.Equal(1, score.rouge);
		if (Jeu.Tour() == 1) {
			Jeu.Tirer();
			Jeu.Faire("wait 9.5");
		}
		Assert.Equal(2, Jeu.Tour());
		Jeu.Tirer();
		Jeu.Faire("pot rouge", "wait 9.5");
		Assert.Equal(1, Jeu.Tour());
	}

	[Fact]
	public void UneBouleHorsDeLaTableEstUneFauteEtLaBlancheEstReplacee () {
		Jeu.DeuxJoueurs();
		int a = Jeu.Tour();
		Jeu.Tirer();
		// A red off the table is a fault that lowers the red count at once, with no delay as after
		// a pot.
		Jeu.Faire("out rouge");
		Assert.Equal(6, score.ScoreR);
		Assert.True(Jeu.Affiche("Faute !"));
		Jeu.Faire("wait 9.5");
		Assert.Equal(3 - a, Jeu.Tour());
		GameObject blanche = Jeu.Blanche;
		Jeu.Tirer();
		Jeu.Faire("out blanche", "wait 0.1");
		Assert.True(blanche == null);
		Assert.NotNull(Jeu.Blanche);
		Assert.True(tourJoueur.dragging);
	}

	[Fact]
	public void LaNoireFinitLaPartieEtNommeLeGagnant () {
		Jeu.DeuxJoueurs();
		int a = Jeu.Tour(), parties = PlayerPrefs.GetInt("nbrPartie2J");
		string[] noms = { tourJoueur.nameJoueur1, tourJoueur.nameJoueur2 };
		Jeu.Tirer();
		for (int i = 0; i < 7; i++) Jeu.Faire("pot rouge");
		Jeu.Faire("wait 9.5");
		Assert.Equal(0, score.ScoreR);
		Jeu.Tirer();
		Jeu.Faire("pot noire", "wait 4.5");
		Assert.Null(Jeu.Controle("Recommencer"));
		Jeu.Faire("wait 1");
		Assert.True(Jeu.Affiche(noms[a - 1] + " gagne, bravo !"));
		Assert.Equal(parties + 1, PlayerPrefs.GetInt("nbrPartie2J"));
		Jeu.Faire("wait 4");
		Assert.Equal(0, Jeu.Coroutines());
		Jeu.Faire("click Recommencer");
		Assert.True(Jeu.Affiche("Confirmer ?"));
		Jeu.Faire("click non", "click Recommencer", "click Oui", "wait 0.02");
		Jeu.Cliquer("valideName");
		Jeu.Cliquer("valideName");
		Jeu.Faire("click Pret !", "wait 2");
		a = Jeu.Tour();
		Jeu.Tirer();
		// Potting the black while the shooter's own red remains loses the game: the winner is
		// noms[2 - a], so a = 1 gives noms[1], player 2.
		Jeu.Faire("pot rouge");
		Assert.Equal(a, score.rouge);
		Jeu.Faire("pot noire", "wait 5.5");
		Assert.True(Jeu.Affiche(noms[2 - a] + " gagne, bravo !"));
		Assert.Equal(parties + 2, PlayerPrefs.GetInt("nbrPartie2J"));
		int pubs = Advertisement.shown;
		Jeu.Faire("click Quitter", "click Oui");
		Assert.Equal(pubs + 1, Advertisement.shown);
		Assert.Equal("menuPrincipal", Application.loadedLevelName);
	}

	[Fact]
	public void LesBoulesQuiSeHeurtentFontDuBruitAvecLesBruitages () {
		Jeu.DeuxJoueurs();
		// bruitAct is static, so finally restores it for the tests that follow.
		try {
			settings.bruitAct = false;
			Jeu.Faire("hit jaune rouge");
			Assert.False(GameObject.FindGameObjectWithTag("jaune").audio.isPlaying);
			settings.bruitAct = true;
			Jeu.Faire("hit jaune rouge");
			AudioSource son = GameObject.FindGameObjectWithTag("jaune").audio;
			Assert.True(son.isPlaying);
			Assert.Equal(0.5f, son.volume);
		} finally {
			settings.bruitAct = true;
		}
	}
}
