/*
 * Fits the camera's viewport to a centred 16:9 area once at start. Screens narrower than 16:9 get
 * bars above and below, and wider screens get bars left and right.
 */
using UnityEngine;

public class ControllingCameraAspectScript : MonoBehaviour {



	// Use this for initialization
	void Start () {

				//Le ratio 16/9 nous permet d'adapter le jeu en plein écran.//
				float ratio_16_9 = 1.7777778f;
			
				float r = (float)Screen.width / (float)Screen.height;
				float f = r / ratio_16_9;
				
				Camera c = GetComponent<Camera>();
			
				// For 1024x768, r = 1.333 and f = 0.75, so the rect is full width, 0.75 high and
				// starts at y = 0.125.
				if (f < 1)
				{
					Rect corrigerCamera = c.rect;
					corrigerCamera.width = 1;
					corrigerCamera.height = f;
					corrigerCamera.x = 0;
					corrigerCamera.y = (1-f) / 2;
					
					c.rect = corrigerCamera;
				}
				else
				{
					// For 2560x1080, f = 1.333 and correction = 0.75, so the rect is 0.75 wide
					// with x = 0.125. An exact 16:9 screen gives f = 1 and a full rect.
					float correction = 1 / f;
					
					Rect corrigerCamera = c.rect;
					corrigerCamera.width = correction;
					corrigerCamera.height = 1;
					corrigerCamera.x = (1 - correction) / 2;
					corrigerCamera.y = 0;
					
					c.rect = corrigerCamera;
				}
	}

}
