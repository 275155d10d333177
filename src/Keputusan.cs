using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows each player's saved count on the 2- and 3-player results scenes, in playing order. The first
/// player's turn is saved first, in the highest slot score.nextB uses.
/// </summary>
public class Keputusan : MonoBehaviour {

	void Start () {
		int[] markah = Player.play1 == 3 ? new int[] { score.score3, score.score2, score.score1 } : new int[] { score.score2, score.score1 };
		string senarai = "";
		for (int i = 0; i < markah.Length; i++) {
			senarai += "Player " + (i + 1) + ": " + markah [i] + "\n";
		}
		GetComponent<Text> ().text = senarai.TrimEnd ();
	}
}
