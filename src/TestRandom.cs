/*
 * Runs a timed word round: after a title and a countdown it shows the words from eng in random
 * order, each once, moving on when Fire1 (correct) or Fire2 (pass) is pressed. Start clears the
 * drawn-index list and sets the shared TimeManager countdown, and StartUp enables the timer and
 * shows the first word. Correct and Pass show feedback for a second, then take the next index from
 * NewNumber, whose -1 ends the round.
 */
using UnityEngine;
using System.Collections;

public class TestRandom : MonoBehaviour {

	public static ArrayList eng = new ArrayList() { "ha'ha","he'he","huh'u","hihi","hoho"};
	/// <summary>
	/// Indices already drawn; static, so Start clears it for each opening of the scene.
	/// </summary>
	private static ArrayList randList = new ArrayList();
	private bool timeU = true;
	private TimeManager timeM;
	
	private bool correct;
	private bool pass;
	
	private int firstInd;
	/// <summary>
	/// Index drawn by the last Correct or Pass, and -1 once every word is used; it starts at 0, so
	/// completion is not reported before the first answer.
	/// </summary>
	private int temp;
	
	private int countCorr;
	private int countAll;
	
	
	void Start () {
		timeM = GameObject.Find("TimeText").GetComponent<TimeManager>();
		randList.Clear();
		StartCoroutine(StartUp(3f));
		// Update treats the round as running only while the whole-second value of this countdown
		// is above 0.
		TimeManager.timeLeft = 15;
		
		
	}
	
	
	void Update () {
		
		// Input is sampled once a frame, as a button press lasts one frame, and only while the
		// timer runs; otherwise the previous frame's flags are kept.
		if(timeM.enabled)
		{
			correct = Input.GetButtonDown("Fire1");
			pass = Input.GetButtonDown("Fire2");
		}
		
		if(TimeManager.getTime() > 0) {
			timeU = false;
		}else {
			timeU = true;
		}
		
		if (timeU == false)
		{
			
			if (correct == true)
			{
				if(temp != -1)
				{
					StartCoroutine(Correct());
				}
				
				
				if(temp == -1)
				{
					gameObject.GetComponent<TextMesh>().text = "Completed all!";
				}
				
			}
			
			else if (pass == true)
			{
				if(temp != -1)
				{
					StartCoroutine(Pass());
				}
				
				if(temp == -1)
				{
					gameObject.GetComponent<TextMesh>().text = "Completed all!";
					timeM.enabled = false;
				}	
			}
		}
		
		else
		{
			gameObject.GetComponent<TextMesh>().text = "Time's up!";
			
		}
	}
	
	
	IEnumerator Correct()
	{
		
		countCorr++;
		gameObject.GetComponent<TextMesh>().text = "Correct!";
		yield return new WaitForSeconds(1f);
		
		temp = NewNumber(eng.Count-1);
		if(temp != - 1)
		{	
			gameObject.GetComponent<TextMesh>().text = "" + eng[temp];
		}
		
		if(temp == -1)
		{
			gameObject.GetComponent<TextMesh>().text = "Completed all!";
			timeM.enabled = false;
		}
		
	}
	
	private IEnumerator Pass()
	{
		gameObject.GetComponent<TextMesh>().text = "Pass";
		yield return new WaitForSeconds(1f);
		
		temp = NewNumber(eng.Count-1);
		if(temp != - 1){
			gameObject.GetComponent<TextMesh>().text = "" + eng[temp];
			}
		if(temp == -1)
		{
			gameObject.GetComponent<TextMesh>().text = "Completed all!";
			timeM.enabled = false;
		}
		
		
		}
	
	
	private  IEnumerator StartUp(float delay)
	{
		gameObject.GetComponent<TextMesh>().text = "Category:\n Random";
		
		
		yield return new WaitForSeconds(delay);
		int i = 2;
		while(i >0){
			gameObject.GetComponent<TextMesh>().text = "Game will start in " + i;
			
			yield return new WaitForSeconds(1f);
			
			i--;
		}
		timeM.enabled = true;
		firstInd = NewNumber(eng.Count-1);
		gameObject.GetComponent<TextMesh>().text = "" + eng[firstInd];	
		
		
		
		
	}
	
	/// <summary>
	/// Draws from 0 to r, as Random.Range's int upper bound is exclusive, and retries until an
	/// index absent from randList comes up; once countAll reaches r + 1 it returns -1 without
	/// drawing. Example with r = 4 and 3, 0, 4, 1 already used: draws repeat until 2 comes up, and
	/// the next call returns -1.
	/// </summary>
	private int NewNumber(int r)
	{
		int n = -1;
		while(n == -1 && countAll!=r+1)
		{
			n= Random.Range(0, r+1);
			if(!randList.Contains(n))
			{
				randList.Add(n);
				countAll++;
			}
			else
			{
				n = -1;
			}
				
		}
		Debug.Log("New "+n);
		Debug.Log("countAll "+countAll);
		return n;
	}

}
