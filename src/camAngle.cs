/*
 * Each frame, copies the yaw and roll of the object named "Main Camera" onto this object and keeps
 * the pitch at zero, so it follows turns but never tilts.
 */
using UnityEngine;

public class camAngle : MonoBehaviour 
{
	GameObject realCamera;//récupérer la position de la caméra
	Vector3 rot;//axe x = rot.y / axe y = rot.z 

	
	void Start () 
	{
		realCamera = GameObject.Find("Main Camera");
	}
	
	void Update () 
	{
		//recupération des angles de la caméra
		rot = realCamera.transform.eulerAngles;
		//application sur cette camera
		transform.eulerAngles = new Vector3(0, rot.y, rot.z);
	}
}
