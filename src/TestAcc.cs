using UnityEngine;

/// <summary>
/// Shows the raw accelerometer axes and the event count on a TextMesh each frame.
/// </summary>
public class TestAcc : MonoBehaviour {
	static Vector3 dir = new Vector3(0,0,0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		dir.z = Input.acceleration.z;
		// Assigns first and then appends, so the event count appears after a blank line below the
		// three axes.
		gameObject.GetComponent<TextMesh>().text = dir.x + "\n" + dir.y+ "\n" + dir.z + "\n";
		gameObject.GetComponent<TextMesh>().text += "\n" + Input.accelerationEventCount;
	
	}
}
