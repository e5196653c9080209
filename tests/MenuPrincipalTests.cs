/*
 * Checks the main menu scene: the play buttons, which show an ad and load their game scene, and
 * the help pages with their animated picture. It also covers the credits, a music volume read from
 * a prefs file, and the single ad at start-up. Each test starts the scene through Jeu and clicks
 * controls by text or style.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuPrincipalTests {
	[Fact]
	public void LesBoutonsDeJeuMontrentUnePubEtChargentLaPartie () {
		foreach ((string bouton, string scene) in new[] { ("1 Joueur", "joueur1VsIA"), ("2 Joueurs", "joueur1Vsjoueur2") }) {
			Jeu.Demarrer("menuPrincipal");
			int pubs = Advertisement.shown;
			Jeu.Faire("click " + bouton, "wait 0.02");
			Assert.Equal(pubs + 1, Advertisement.shown);
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.True(Jeu.Affiche("Entrez "));
		}
	}

	[Fact]
	public void LAideAvanceReculeAnimeSesImagesEtSeFerme () {
		Jeu.Demarrer("menuPrincipal");
		Jeu.Faire("click Comment jouer ?");
		Assert.True(Jeu.Affiche("\"1 Joueur\" permet de jouer contre l'ordinateur"));
		// The first help page has no back button, and the last has no forward one.
		Assert.Null(Jeu.Controle("lastButton"));
		for (int i = 0; i < 3; i++) Jeu.Cliquer("nextButton");
		Assert.True(Jeu.Affiche("Faire glisser le doigt"));
		HashSet<string> images = new HashSet<string>();
		// Thirty frames of 0.02 s collect each picture name the animated page shows; exactly three
		// distinct names are expected.
		for (int i = 0; i < 30; i++) {
			Jeu.Faire("wait 0.02");
			images.Add(Engine.drawn.Single(c => c.kind == "Texture" && c.text.StartsWith("texture")).text);
		}
		Assert.Equal(new[] { "texture4", "texture4bis", "texture4bisbis" }, images.OrderBy(i => i));
		Jeu.Cliquer("lastButton");
		Assert.True(Jeu.Affiche("Placez la boule blanche"));
		for (int i = 0; i < 6; i++) Jeu.Cliquer("nextButton");
		Assert.True(Jeu.Affiche("Affiche la vue du dessus."));
		Assert.Null(Jeu.Controle("nextButton"));
		Jeu.Faire("click X");
		Assert.DoesNotContain(Engine.drawn, c => c.kind == "Box");
		Assert.NotNull(Jeu.Controle("Comment jouer ?"));
	}

	[Fact]
	public void LesCreditsSOuvrentEtSeFerment () {
		Jeu.Demarrer("menuPrincipal");
		Jeu.Faire("click Credits");
		Assert.True(Jeu.Affiche("Kevin MacLeod"));
		Assert.Null(Jeu.Controle("2 Joueurs"));
		Jeu.Faire("click X");
		Assert.False(Jeu.Affiche("Kevin MacLeod"));
		Assert.NotNull(Jeu.Controle("2 Joueurs"));
	}

	[Fact]
	public void LeVolumeEnregistreEstAppliqueAuDemarrage () {
		string fichier = Path.GetTempFileName();
		// One tab-separated key and value per line, the form PlayerPrefs.Save writes.
		File.WriteAllText(fichier, "VolumeMusic\t0.3\n");
		try {
			// The static volume is set to 1 before each start, so 0.3 can only come from the file.
			music.volume = 1;
			Jeu.Demarrer("menuPrincipal", fichier);
			Assert.Equal(0.3f, GameObject.Find("musicIntro").audio.volume);
			music.volume = 1;
			Jeu.Demarrer("joueur1Vsjoueur2", fichier);
			Assert.Equal(0.3f, GameObject.Find("music").audio.volume);
		} finally {
			File.Delete(fichier);
		}
	}

	[Fact]
	public void UnePubEstMontreeUneFoisAuDemarrage () {
		int pubs = Advertisement.shown;
		Jeu.Demarrer("menuPrincipal");
		Assert.Equal(pubs + 1, Advertisement.shown);
		// No second ad follows within 2 s.
		Jeu.Faire("wait 2");
		Assert.Equal(pubs + 1, Advertisement.shown);
	}
}
