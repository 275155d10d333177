/*
 * Counts the shared timeLeft down each physics step and shows its whole seconds in the attached
 * Text while they are not negative.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour {
	public static float timeLeft = 60;

	// Use this for initialization
	void Start () {
		
		
	}
	
	public static int getTime()
	{
		return (int)timeLeft;
	}

	void FixedUpdate ()
	{
		timeLeft -= Time.deltaTime;
		if (( int )timeLeft >= 0) {
			gameObject.GetComponent<Text>().text = "" + (int)timeLeft;

				}
	}
}
