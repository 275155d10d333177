/*
 * Shows on its Text the number of correct answers from the last round and keeps the same string in
 * markah for other scripts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Jumlah : MonoBehaviour {
	private Text text;
	public static int score1;
	public static int score2;
	public static int score3;
	public static string markah;

	/// <summary>
	/// These fields hold the same list objects as the categories' static betul fields, and
	/// Food.Start only clears those lists, so the references stay current.
	/// </summary>
	public ArrayList animalB = Animal.betul;
	public ArrayList animeB = Anime.betul;
	public ArrayList culturalB = Cultural.betul;
	public ArrayList foodB = Food.betul;
	public ArrayList sportB = Sport.betul;
	public ArrayList tradisionalB = Traditional.betul;
	public ArrayList campurB = Campur.betul;
	public ArrayList movieB = Movies.betul;
	public ArrayList barangB = Barang.betul;
	public ArrayList randomB = RandomCategory.betul;

	// Use this for initialization
	void Start () {
		text = GetComponent <Text> ();
		Display ();
		markah = total ();
	}

	void Display () {
		text.text = ""+total();
	}

	/// <summary>
	/// Returns, as a string, the count of the first non-empty list in this order. After a Food
	/// round only foodB can be non-empty: 7 correct gives "7", none gives "0".
	/// </summary>
	public string total () {
		string a = "0";
		if (animalB.Count > 0) {
			a = "" + animalB.Count;
		} else if (animeB.Count > 0) {
			a = "" + animeB.Count;
		} else if (culturalB.Count > 0) {
			a = "" + culturalB.Count;
		} else if (foodB.Count > 0) {
			a = "" + foodB.Count;
		} else if (sportB.Count > 0) {
			a = "" + sportB.Count;
		} else if (tradisionalB.Count > 0) {
			a = "" + tradisionalB.Count;
		} else if (campurB.Count > 0) {
			a = "" + campurB.Count;
		} else if (movieB.Count > 0) {
			a = "" + movieB.Count;
		} else if (barangB.Count > 0) {
			a = "" + barangB.Count;
		} else if (randomB.Count > 0) {
			a = "" + randomB.Count;
		}

		return a;
	}
}
