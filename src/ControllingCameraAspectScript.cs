/*
 * Sets the camera viewport at startup to the largest centred 16:9 rectangle that fits the window.
 * ExecuteInEditMode makes this run in the editor as well.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))] 
[ExecuteInEditMode]
public class ControllingCameraAspectScript : MonoBehaviour
{
	void Start()
	{
		float targetaspect = 16.0f / 9.0f;
		float windowaspect = (float)Screen.width / (float)Screen.height;
		float scaleheight = windowaspect / targetaspect;
		Camera camera = GetComponent<Camera>();
		
		// For a 4:3 window, windowaspect is 1.333 and scaleheight is 0.75. That gives height 0.75
		// and y 0.125, a bar above and below.
		if (scaleheight < 1.0f)  
		{
			Rect rect = camera.rect;
			
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			
			camera.rect = rect;
		}
		else 
		{
			float scalewidth = 1.0f / scaleheight;
			
			Rect rect = camera.rect;
			
			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;
			
			camera.rect = rect;
		}
	}
}
