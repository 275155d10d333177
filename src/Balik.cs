/*
 * Loads scene 1 when a mouse release raycasts onto a 3D collider named Back, or when Escape is
 * released, which Unity also reports for the Android back button.
 */
using UnityEngine;

public class Balik : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
			Debug.Log ("Mouse is down");
			
			RaycastHit h;  
			h = new RaycastHit ();
			bool hit = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out h);
			
			if (hit) {
				Debug.Log("Hit " + h.transform.gameObject.name);
				if(h.transform.gameObject.name == "Back")
				{
					Application.LoadLevel (1);
				}
			}
		}

		if (Input.GetKeyUp (KeyCode.Escape)) {
			Application.LoadLevel(1);
		}
	}
}
