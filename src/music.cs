using UnityEngine;

public class music : MonoBehaviour {
	public static float volumeuh = 0.5f;
	void Awake()
	{
		// Si il existe la clé dans l'enregistrement pour récupérer le volume il la met dans la variable volume
		if(PlayerPrefs.HasKey("VolumeMusic")){
			volumeuh = PlayerPrefs.GetFloat("VolumeMusic");
		}
	}

	void Update () {
		//En changeant le volume on impacte l'audio.
		audio.volume=volumeuh;
	}
}
