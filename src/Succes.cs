using UnityEngine;

public class Succes : MonoBehaviour {
	// Vrai quand l'affichage des succès est ouvert : le menu principal se cache alors.
	public static bool succes;
}
