using UnityEngine;

public class music : MonoBehaviour {
	public static float volume = 0.5f;
	void Awake()
	{
		// Si il existe la clé dans l'enregistrement pour récupérer le volume il la met dans la variable volume
		if(PlayerPrefs.HasKey("VolumeMusic")){
			volume = PlayerPrefs.GetFloat("VolumeMusic");
		}
	}

	void Update () {
		//En changeant le volume on impacte l'audio.
		audio.volume=volume;
	}
}
