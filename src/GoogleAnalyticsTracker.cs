/*
 * Logs each scene's name, with a fixed prefix, as a screen view when the scene starts.
 */
using UnityEngine;

public class GoogleAnalyticsTracker : MonoBehaviour {
	
	public GoogleAnalyticsV3 ga;

	void Start () {
		ga.LogScreen ("com.drabera.guesslah - "+Application.loadedLevelName);
	}

	void Update () {
	
	}
	
}
