/*
 * The game's start: builds each scene (menuPrincipal, joueur1Vsjoueur2, joueur1VsIA) out of its
 * objects, names, tags and the game's components, as the engine loads it (Engine.builder). Each
 * component's public fields are set as in the scene: the templates and cameras by field name, and
 * blank placeholders for textures, skins, styles and sounds.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class scenes {

	static Dictionary<string, Object> liens = new Dictionary<string, Object> ();

	public static void construire (string nom) {
		GameObject camera = objet ("Main Camera", "MainCamera", Vector3.zero);
		camera.AddComponent<Camera> ();
		composant<ControllingCameraAspectScript> (camera);
		if (nom == "menuPrincipal") {
			composant<menu> (objet ("menu", "Untagged", Vector3.zero));
			GameObject intro = objet ("musicIntro", "Untagged", Vector3.zero);
			son (intro, true).loop = true;
			composant<musicIntro> (intro);
			composant<ShowAdOnStart> (objet ("ShowAdOnStart", "Untagged", Vector3.zero));
			return;
		}

		bool ia = nom == "joueur1VsIA";
		GameObject dessus = objet ("Camera du dessus", "Untagged", Vector3.zero);
		dessus.transform.eulerAngles = new Vector3 (90.0f, 0.0f, 0.0f);
		dessus.AddComponent<Camera> ();
		liens = new Dictionary<string, Object> {
			{ "mainCamera", camera }, { "upCamera", dessus },
			{ "boule", bille ("boule", "blanche", new Vector3 (-10.5f, 4.39f, 0.0f)) },
			{ "jaune", bille ("jaune", "jaune", Vector3.zero) },
			{ "rouge", bille ("rouge", "rouge", Vector3.zero) },
			{ "noire", bille ("noire", "noire", Vector3.zero) },
			{ "plafond", Engine.Prefab ("plafond") },
			{ "ligneBlanche", Engine.Prefab ("ligneBlanche") },
		};
		if (ia) {
			composant<MouseOrbitBillardIA> (camera);
		} else {
			composant<MouseOrbitBillard> (camera);
		}
		composant<camAngle> (objet ("Cam", "Untagged", Vector3.zero));
		composant<changeCamera> (dessus);

		GameObject table = objet ("table", "table", new Vector3 (0.0f, 3.9f, 0.0f));
		table.AddComponent<Renderer> ().materials = new Material[] { new Material (), new Material (), new Material () };
		// Coins et milieux des grands côtés ; le point visé par l'ordinateur est juste devant.
		for (int i = 0; i < 6; i++) {
			float x = (i % 3 - 1) * 14.1f, z = i < 3 ? -6.5f : 6.5f;
			objet ("trou", "trou", new Vector3 (x, 4.0f, z)).AddComponent<SphereCollider> ().radius = 0.6f;
			objet ("trouKey", "trouKey", new Vector3 (x * 0.97f, 4.39f, z * 0.92f));
		}

		GameObject porteCanne = objet ("porteCanne", "Untagged", Vector3.zero);
		composant<mouvementCanne> (porteCanne);
		Transform canne = objet ("Canne", "Untagged", Vector3.zero).transform;
		canne.parent = porteCanne.transform;
		canne.localPosition = new Vector3 (0.0f, 1.2f, 5.1f);
		composant<settings> (objet ("settings", "Untagged", Vector3.zero));
		GameObject musique = objet ("music", "Untagged", Vector3.zero);
		son (musique, true).loop = true;
		composant<music> (musique);

		GameObject jeu = objet ("jeu", "Untagged", Vector3.zero);
		son (jeu, false);
		if (ia) {
			composant<tourJoueurIA> (jeu);
		} else {
			composant<tourJoueur> (jeu);
			GameObject sol = objet ("sol", "Untagged", new Vector3 (0.0f, -5.0f, 0.0f));
			sol.AddComponent<Collider> ();
			composant<terrain> (sol);
		}
		composant<score> (jeu);
		composant<scoreIA> (jeu);
	}

	static GameObject objet (string nom, string tag, Vector3 position) {
		GameObject go = new GameObject (nom);
		go.tag = tag;
		go.transform.position = position;
		return go;
	}

	/// <summary>A ball template with its scripts for both game scenes.</summary>
	static GameObject bille (string nom, string tag, Vector3 position) {
		GameObject go = Engine.Prefab (nom);
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<SphereCollider> ();
		son (go, false);
		if (tag == "blanche") {
			composant<detruireBlanche> (go);
			composant<dragBouleBlanche> (go);
			composant<dragBouleBlancheIA> (go);
		} else {
			Rigidbody corps = go.AddComponent<Rigidbody> ();
			corps.drag = 1;
			corps.angularDrag = 1;
			if (tag == "rouge") composant<detruireRouge> (go);
			if (tag == "jaune") composant<detruireJaune> (go);
			if (tag == "noire") composant<detruireNoire> (go);
		}
		composant<detruireBouleIA> (go);
		composant<playAudioBoule> (go);
		return go;
	}

	static AudioSource son (GameObject go, bool auDemarrage) {
		AudioSource source = go.AddComponent<AudioSource> ();
		source.clip = AudioClip.Create (go.name, 44100, 1, 44100, false);
		source.playOnAwake = auDemarrage;
		return source;
	}

	/// <summary>Adds a script and sets its public fields as the scene holds them.</summary>
	static T composant<T> (GameObject go) where T : MonoBehaviour, new() {
		T script = go.AddComponent<T> ();
		foreach (FieldInfo champ in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			System.Type type = champ.FieldType;
			if (type == typeof(Texture)) champ.SetValue (script, new Texture { name = champ.Name });
			if (type == typeof(GUISkin)) champ.SetValue (script, new GUISkin { name = champ.Name });
			if (type == typeof(GUIStyle)) champ.SetValue (script, new GUIStyle { name = champ.Name });
			if (type == typeof(AudioClip)) champ.SetValue (script, AudioClip.Create (champ.Name, 44100, 1, 44100, false));
			if (type == typeof(GameObject) && liens.ContainsKey (champ.Name)) champ.SetValue (script, liens[champ.Name]);
		}
		return script;
	}
}
