// Stand-in of the analytics plugin's component: it sends nothing and writes each screen name with Debug.Log.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public void LogScreen (string title) {
		Debug.Log ("screen: " + title);
	}
}
