/*
 * Runs a timed round over the words in eng, answered by a single tap on either half of the screen
 * or by tilting the device. Start clears this and the other categories' answer lists and sets the
 * timer from SetTetapan.masa; StartUp counts down, enables the TimeManager and input, and shows
 * the first word. Update turns taps and tilt into correct or pass, records the word in betul or
 * salah and starts Correct or Pass, which give a second of feedback before drawing the next word.
 * Running out of words ends in CompleteAll and running out of time in GoingToScore, both loading
 * scene 13.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Traditional : MonoBehaviour
{

    public static ArrayList eng = new ArrayList()
    {
        "Top","Galah Panjang","Baling Selipar","Marbles","Congkak","Batu Seremban","Tutup Botol","Wau",
        "Tengteng","Carrom","Checkers","Xiang Qi","Chess","Saidina","Sahibah","Konda kondi","Mahjung",
        "Lompat Getah","Rebut Tiang","Sepak Bulu Ayam","Yoyo","Chaturanga","Kabadi","Go","Sepak Raga",
        "Tarik Upih","Hide and Seek","Kejar-kejar","Nenek-nenek","Kaki Galah","Lastik","Dato Harimau",
        "Gunny Sack Race","Throw Tin","Terompah Gergasi","Chicken and Fox","Aiskrim Soda","Tug of War",
        "Musical Chair","Bursting the Ballon","Dam Ular","Monopoly","Uno","Bingo","Jutaria","Rondas",
        "Mak-mak","Police and Thieve","Tic Tac Toe","One Two Som","London Bridge’s Falling Down","Rubber Bands",
        "Dodgeball"
    };
    /// <summary>
    /// Indices already drawn by NewNumber; static, so Start clears it for each round.
    /// </summary>
    private static ArrayList randList = new ArrayList();
    /// <summary>
    /// Words answered correct and passed; public static, so score can read them after the scene
    /// changes.
    /// </summary>
    public static ArrayList betul = new ArrayList();
    public static ArrayList salah = new ArrayList();

    private TimeManager timeM;
    private GameObject page;
    private bool timeU = true;

    private static Vector3 dir = new Vector3(0, 0, 0);
    private bool correct;
    private bool pass;
    /// <summary>
    /// Gates tap and tilt answers: false until the countdown ends and during each feedback pause.
    /// </summary>
    private bool canTap;

    private int firstInd;
    /// <summary>
    /// Index drawn by the last Correct or Pass, and -1 once all words are used; it stays 0 until
    /// the first answer, so Update's -1 checks cannot end the round early.
    /// </summary>
    private int temp;

    private int countCorr;
    private int countAll;
    /// <summary>
    /// Index of the word on screen, which the next answer records in betul or salah.
    /// </summary>
    private int simpan;
	/// <summary>
	/// Keeps the ten-second warning clip to a single play.
	/// </summary>
	private int countMuzik;
    public AudioClip clickBetol;
	public AudioClip counting;
	public AudioClip countingE;
	public AudioClip clickPass;
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        timeM = GameObject.Find("TimeText").GetComponent<TimeManager>();
        page = GameObject.Find("page");
        TimeManager.timeLeft = SetTetapan.masa;
        betul.Clear();
        salah.Clear();
        randList.Clear();

        // The other categories' lists are cleared too, so the lists that score joins hold only
        // this round's words.
        Animal.betul.Clear();
        Anime.betul.Clear();
        Cultural.betul.Clear();
        Sport.betul.Clear();
        Food.betul.Clear();
        Campur.betul.Clear();
        Movies.betul.Clear();
        Barang.betul.Clear();
        RandomCategory.betul.Clear();

        Animal.salah.Clear();
        Anime.salah.Clear();
        Cultural.salah.Clear();
        Sport.salah.Clear();
        Food.salah.Clear();
        Campur.salah.Clear();
        Movies.salah.Clear();
        Barang.salah.Clear();
        RandomCategory.salah.Clear();

        StartCoroutine(StartUp(1.5f));
    }

    void Update()
    {
        if (TimeManager.getTime() > 0)
        {
            timeU = false;
        }
        else
        {
            timeU = true;
        }

        // Input is read only while the timer runs and time is left; otherwise correct and pass
        // keep their last values.
        if (timeM.enabled && timeU == false)
        {
            dir.z = Input.acceleration.z;
            if (Input.touchCount > 0)
            {
                Touch touch = Input.GetTouch(0);
                // A single tap ending left of the middle answers correct and one ending right of
                // it passes. On a 1080-pixel-wide screen the middle is 540, so x = 300 is correct
                // and x = 800 is pass. With a touch that is not such a tap, tilt decides: z at or
                // above 0.7 is correct and z at or below -0.7 is pass.
                if (touch.phase == TouchPhase.Ended && touch.tapCount == 1
                    && touch.position.x < Screen.width / 2 && canTap == true)
                    correct = true;
                else if (dir.z >= 0.7 && canTap == true)
                    correct = true;
                else correct = false;

                if (touch.phase == TouchPhase.Ended && touch.tapCount == 1
                    && touch.position.x > Screen.width / 2 && canTap == true)
                    pass = true;
                else if (dir.z <= -0.7 && canTap == true)
                    pass = true;
                else pass = false;

            }
            else
            {
                // With no touch the tilt limits are uneven, -0.9 to pass and 0.6 for correct;
                // these are the same limits that Correct and Pass wait to see left before the next
                // word.
                if (dir.z <= -0.9 && canTap == true)
                    pass = true;
                else pass = false;
                if (dir.z >= 0.6 && canTap == true)
                    correct = true;
                else correct = false;

            }   

        }


        if (timeU == false)
        {
            
			// getTime truncates, so this holds for the whole second from 10.99 down to 10.0.
			if (TimeManager.getTime()==10 && countMuzik==0)
			{
				AudioSource.PlayClipAtPoint(countingE,transform.position);
				++countMuzik;
			}
			
			if (correct == true)
            {
                // Correct clears canTap before its first yield, so while the timer runs the flag
                // turns false on the next frame.
                betul.Add(eng[simpan]);
                if (temp != -1)
                {
                    StartCoroutine(Correct());
                }


                if (temp == -1)
                {
                    gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
                    timeM.enabled = false;
					
						
                }

            }

            else if (pass == true)
            {
                salah.Add(eng[simpan]);
                if (temp != -1)
                {
                    StartCoroutine(Pass());
                }

                if (temp == -1)
                {
                    gameObject.GetComponent<Text>().text = "Complete!";
					StartCoroutine(CompleteAll());
                    timeM.enabled = false;
                }
            }
        }

        else if (timeM.enabled)
        {
            // Runs once, on the frame time runs out, as it turns the timer off.
            Handheld.Vibrate();
            timeM.enabled = false;
			StartCoroutine(GoingToScore());
        }
    }

	IEnumerator GoingToScore()
	{
		
		gameObject.GetComponent<Text>().text = "Time's up!";
		
		// The sprite of the scene object named GameObject is hidden while the end message shows.
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		
		
		renderer.enabled = false;

        // Adds the word on screen to the passed list unless it is in betul or already the last
        // entry there.
        if (!betul.Contains(eng[simpan]) && (salah.Count == 0 || (salah.Count > 0 && salah[salah.Count - 1] != eng[simpan])))
        {
            salah.Add(eng[simpan]);
        }
		
		yield return new WaitForSeconds (2f);

		Application.LoadLevel (13);
	}
	
	IEnumerator CompleteAll()
	{
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		
		renderer.enabled = false;
		
		
		
		
		yield return new WaitForSeconds (2f);
		Application.LoadLevel (13);
		
		
		
	}
    IEnumerator Correct()
    {
		
        countCorr++;
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();
		
        renderer.enabled = false;
		// A fixed background colour marks correct feedback; cyan returns with the next word.
		Camera.main.backgroundColor = new Color32(0,163,136,255);
		
		page.SetActive(false);

        // Blocks tap and tilt input during the one second feedback and until the phone is upright
        // again, so one gesture is not counted several times.
        canTap = false;
		AudioSource.PlayClipAtPoint(clickBetol,transform.position);
        gameObject.GetComponent<Text>().text = "Correct";

        yield return new WaitForSeconds(1f);
        // A held tilt answers only once: the next word waits until the phone is upright again.
        while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
            yield return null;
        canTap = true;


		page.SetActive(true);
		Camera.main.backgroundColor = Color.cyan;
		// The next word is drawn only after the feedback and an upright device; simpan follows
		// temp so the next answer records the word now shown.
		temp = NewNumber(eng.Count-1);
		simpan = temp;
		
		renderer.enabled = true;
		renderer.sprite = sprite;
        if (temp != -1)
        {
            gameObject.GetComponent<Text>().text = "" + eng[temp];
        }

        if (temp == -1)
        {
            gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
            timeM.enabled = false;
        }

    }

    /// <summary>
    /// Same sequence as Correct with the pass clip and colour, except that countCorr is not
    /// incremented.
    /// </summary>
    private IEnumerator Pass()
    {
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();
		
        renderer.enabled = false;
		Camera.main.backgroundColor = new Color32(237,110,108,255);
		
		page.SetActive(false);
        canTap = false;
		AudioSource.PlayClipAtPoint(clickPass,transform.position);
        gameObject.GetComponent<Text>().text = "Pass";
		
        yield return new WaitForSeconds(1f);
        // A held tilt answers only once: the next word waits until the phone is upright again.
        while (Input.acceleration.z >= 0.6 || Input.acceleration.z <= -0.9)
            yield return null;
        
		canTap = true;
        
		
		
		page.SetActive(true);
		Camera.main.backgroundColor = Color.cyan;
		temp = NewNumber(eng.Count-1);
		simpan = temp;
		
		renderer.enabled = true;
		renderer.sprite = sprite;

        if (temp != -1)
        {
            gameObject.GetComponent<Text>().text = "" + eng[temp];
        }
        if (temp == -1)
        {
            gameObject.GetComponent<Text>().text = "Complete!";
			StartCoroutine(CompleteAll());
            timeM.enabled = false;
        }
    }



    /// <summary>
    /// Shows the title for delay seconds, then counts down from 5 to 1 a second apart, so the first
    /// word appears about delay + 5 seconds after the coroutine starts; the timer and input are
    /// enabled only then.
    /// </summary>
    private IEnumerator StartUp(float delay)
    {
        gameObject.GetComponent<Text>().text = "Traditional\nGames";

        yield return new WaitForSeconds(delay);
		
		AudioSource.PlayClipAtPoint(counting,transform.position);

        int i = 5;
        while (i > 0)
        {
            gameObject.GetComponent<Text>().text = "Get ready\n" + i;

            yield return new WaitForSeconds(1f);

            i--;
        }
		Camera.main.backgroundColor = Color.cyan;
        timeM.enabled = true;
        canTap = true;
        GameObject.Find("Time").GetComponent<Image>().enabled = true;
        firstInd = NewNumber(eng.Count - 1);
        
		GameObject go = GameObject.Find("GameObject");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		Sprite sprite = new Sprite();
		
		renderer.sprite = sprite;

        gameObject.GetComponent<Text>().text = "" + eng[firstInd];
        simpan = firstInd;

    }

    /// <summary>
    /// Draws from 0 to r, as Random.Range's int upper bound is exclusive, and retries until an
    /// index absent from randList comes up; it returns -1 once countAll reaches r + 1. With 53
    /// words, r = 52: the last free index may take many retries, and the call after it returns -1
    /// at once.
    /// </summary>
    private int NewNumber(int r)
    {
        int n = -1;
        while (n == -1 && countAll != r + 1)
        {
            n = Random.Range(0, r + 1);
            if (!randList.Contains(n))
            {
                randList.Add(n);
                countAll++;
            }
            else
            {
                n = -1;
            }

        }

        return n;
    }


}
