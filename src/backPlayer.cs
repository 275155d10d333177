using UnityEngine;

public class backPlayer : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// The back key returns to the player selection scene by name.
			Application.LoadLevel("pemain");
		}
	
	
	}
}
