using UnityEngine;

public class musicIntro : MonoBehaviour {
	void Awake(){
		// Si il existe la clé dans l'enregistrement pour récupérer le volume il la met dans la variable volume
		if(PlayerPrefs.HasKey("VolumeMusic")){
			music.volume = PlayerPrefs.GetFloat("VolumeMusic");
		}
	}

	void Update () {
		audio.volume=music.volume;
	}

}
