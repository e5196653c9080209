/*
 * Drives single-player games against the computer through the Jeu helper's scripted clicks, drags,
 * waits and pots, then checks the static state in tourJoueurIA and scoreIA and the counts saved in
 * PlayerPrefs. Each test first starts a game, through Jeu.Demarrer or Jeu.UnJoueur, and then
 * issues commands in an order that matters, because phases only advance after waits and shots.
 * OrdinateurATire serves as a wait condition for the computer's shot.
 */
using UnityEngine;
using Xunit;

public class UnJoueurTests {
	/// <summary>
	/// True once it is the computer's turn and the cue ball exists, has a rigidbody and is moving.
	/// The null checks are needed because a potted cue ball compares equal to null.
	/// </summary>
	static bool OrdinateurATire () {
		GameObject blanche = Jeu.Blanche;
		return tourJoueurIA.ordinateur && blanche != null && blanche.rigidbody != null && blanche.rigidbody.velocity.magnitude > 0;
	}

	[Fact]
	public void LeNomEstSaisiEtLeJoueurCommenceApresLePlacement () {
		Jeu.Demarrer("joueur1VsIA");
		Jeu.Faire("type AliceAuNomTresLong");
		Jeu.Cliquer("valideName");
		// A name longer than twelve characters keeps only its first twelve, so AliceAuNomTresLong
		// becomes AliceAuNomTr.
		Assert.Equal("AliceAuNomTr", tourJoueurIA.nameJoueur);
		Assert.True(Jeu.Affiche("AliceAuNomTr commence !"));
		Jeu.Faire("wait 2");
		Assert.Equal(tourJoueurIA.PhasesTour.START, tourJoueurIA.phaseActuel);
		Jeu.Faire("click Pret !", "wait 2");
		Assert.Equal(tourJoueurIA.PhasesTour.CHOIXJOUEUR1, tourJoueurIA.phaseActuel);
		Assert.True(Jeu.Affiche("Tour de AliceAuNomTr"));
	}

	[Fact]
	public void LeJoueurPlaceTourneLaVueEtTireCommeADeux () {
		Jeu.Demarrer("joueur1VsIA");
		Jeu.Cliquer("valideName");
		GameObject boule = Jeu.Blanche;
		Vector3 p = Jeu.Pixel(boule);
		// The ball is dragged 900 pixels to the right, but the assertion expects it to stop at z
		// -5.72 instead of following the whole drag.
		Jeu.Glisser(p.x, p.y, p.x + 900, p.y);
		Assert.Equal(-5.72f, boule.transform.position.z);
		Jeu.Faire("click Pret !", "wait 2", "drag 300 300 400 300");
		// The drag after Pret must move the orbit angle away from 90, and the cue holder must sit
		// on the cue ball.
		Assert.NotEqual(90f, MouseOrbitBillard.xX);
		Assert.Equal(boule.transform.position, GameObject.Find("porteCanne").transform.position);
		// Holding Shoot for one second must widen the power bar past 100. Half a second later, the
		// ball must travel within half a degree of the view direction.
		Jeu.Faire("hold Shoot ! 1");
		Assert.True(Jeu.Controle("imageBarre").rect.width > 100);
		Jeu.Faire("wait 0.5");
		Assert.True(Vector3.Angle(boule.rigidbody.velocity, Jeu.Vue()) < 0.5f);
	}

	[Fact]
	public void LOrdinateurViseUneBouleEtUnTrouPuisTireSelonLaDistance () {
		Jeu.UnJoueur();
		Jeu.Tirer();
		Jeu.Jusqua(() => tourJoueurIA.ordinateur);
		Assert.Contains(tourJoueurIA.IAtarget.tag, new[] { "rouge", "jaune" });
		Assert.Equal("trouKey", tourJoueurIA.IAtrou.tag);
		Jeu.Faire("drag 300 300 600 300");
		Jeu.Jusqua(OrdinateurATire);
		Vector3 vitesse = Jeu.Blanche.rigidbody.velocity, cible = tourJoueurIA.IAtarget.transform.position;
		// Before colours are given, a target and pocket over 10 apart get the strongest shot, 8000.
		Assert.Equal(8000 * Time.deltaTime, vitesse.magnitude, 2);
		Assert.True(Vector3.Angle(vitesse, cible - Jeu.Blanche.transform.position) < 0.5f);
	}

	[Fact]
	public void SansTrouDansLAngleLOrdinateurPrendLeTrouLePlusProcheDeSaCible () {
		Jeu.UnJoueur();
		// The balls have rolled near the cue ball, where no pocket lies behind them within 24 degrees.
		foreach (string couleur in new[] { "rouge", "jaune" })
			foreach (GameObject boule in GameObject.FindGameObjectsWithTag(couleur)) boule.transform.position = new Vector3(-9f, 4.39f, 5.5f);
		Jeu.Tirer();
		Jeu.Jusqua(OrdinateurATire);
		// The expected point is the pocket nearest the spot where every coloured ball was moved.
		Assert.True(Vector3.Distance(new Vector3(-13.677f, 4.39f, 5.98f), tourJoueurIA.IAtrou.transform.position) < 0.01f);
		Assert.True(Vector3.Angle(Jeu.Blanche.rigidbody.velocity, tourJoueurIA.IAtarget.transform.position - Jeu.Blanche.transform.position) < 0.5f);
	}

	[Fact]
	public void EmpocherContreLOrdinateurSuitLesReglesDuJeuADeux () {
		Jeu.UnJoueur();
		Jeu.Tirer();
		Jeu.Faire("pot jaune", "wait 9.5");
		// Potting a yellow on the first shot leaves scoreIA at 1, 2 and 6, and the player keeps
		// the turn.
		Assert.Equal(1, scoreIA.jaune);
		Assert.Equal(2, scoreIA.rouge);
		Assert.Equal(6, scoreIA.ScoreJ);
		Assert.Equal(tourJoueurIA.PhasesTour.CHOIXJOUEUR1, tourJoueurIA.phaseActuel);
		Jeu.Tirer();
		Jeu.Jusqua(OrdinateurATire);
		Jeu.Faire("pot rouge");
		Jeu.Jusqua(() => Jeu.Blanche.rigidbody.velocity.magnitude == 0);
		Jeu.Jusqua(OrdinateurATire);
		Assert.Equal(6, scoreIA.ScoreR);
		Jeu.Faire("pot jaune");
		// The computer potting a yellow is shown as a foul, and afterwards the turn returns to
		// player one.
		Assert.True(Jeu.Affiche("Faute !"));
		Jeu.Jusqua(() => tourJoueurIA.phaseActuel != tourJoueurIA.PhasesTour.CHANGEMENT);
		Assert.Equal(tourJoueurIA.PhasesTour.CHOIXJOUEUR1, tourJoueurIA.phaseActuel);
		GameObject blanche = Jeu.Blanche;
		Jeu.Tirer();
		// Potting the cue ball hands the turn straight to the computer. By the time it shoots, the
		// old cue ball object is gone and no drag is still active.
		Jeu.Faire("pot blanche");
		Assert.Equal(tourJoueurIA.PhasesTour.CHOIXORDI, tourJoueurIA.phaseActuel);
		Jeu.Jusqua(OrdinateurATire);
		Assert.True(blanche == null);
		Assert.False(tourJoueurIA.dragging);
	}

	[Fact]
	public void LOrdinateurViseLaNoireQuandSesJaunesSontEmpochees () {
		Jeu.UnJoueur();
		Jeu.Tirer();
		Jeu.Faire("pot rouge");
		// After red goes to the player, seven yellows bring ScoreJ to zero, which makes the black
		// the computer's target.
		for (int i = 0; i < 7; i++) Jeu.Faire("pot jaune");
		Jeu.Jusqua(OrdinateurATire);
		Assert.Equal(0, scoreIA.ScoreJ);
		Assert.Equal("noire", tourJoueurIA.IAtarget.tag);
	}

	[Fact]
	public void LaNoireFinitLaPartieEtTientLesStatistiques () {
		Jeu.UnJoueur();
		Jeu.Tirer();
		Jeu.Jusqua(OrdinateurATire);
		Jeu.Faire("pot noire");
		Assert.True(Jeu.Affiche(tourJoueurIA.nameJoueur + " gagne, bravo !"));
		Jeu.Faire("wait 2.1");
		// The values are games played, games won and consecutive wins. The computer's win later
		// resets the last one to zero, giving 2, 1, 0.
		Assert.Equal(new[] { 1, 1, 1 }, Statistiques());
		Jeu.Faire("wait 9");
		// Waiting nine seconds more must let every coroutine finish.
		Assert.Equal(0, Jeu.Coroutines());
		Jeu.Faire("click Recommencer", "click Oui", "wait 0.02");
		Jeu.Cliquer("valideName");
		Jeu.Faire("click Pret !", "wait 2");
		Jeu.Tirer();
		Jeu.Faire("pot noire");
		Assert.True(Jeu.Affiche("Le joueur 2 gagne, bravo !"));
		Jeu.Faire("wait 5.1");
		Assert.Equal(new[] { 2, 1, 0 }, Statistiques());
	}

	static int[] Statistiques () {
		// GetInt returns 0 for a key that has never been saved.
		return new[] { PlayerPrefs.GetInt("nbrPartieIA"), PlayerPrefs.GetInt("nbrPartieIAGagne"), PlayerPrefs.GetInt("nbrPartieIAGagneConsec") };
	}
}
