/*
 * Shows the end-of-round lists: the words answered correctly and the words passed, joined from the
 * static lists of ten categories into the TextB and TextS labels. When an object named
 * AdmobManager exists, Start also requests and shows an interstitial and hides the banner. pergi
 * plays a click and, half a second later, runs nextB. nextB stores Jumlah.markah in the score slot
 * picked by Player.play, chooses the next scene, then decrements Player.play and resets the marks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    /// <summary>
    /// Marks saved per value of Player.play, 1 to 3; static, so they survive scene loads.
    /// </summary>
    public static int score1 = 0, score2, score3;
    public AudioClip click;

    /// <summary>
    /// Initializers copy references, not contents, so each field shares the category's ArrayList
    /// and sees the words added to it before and after this component was created.
    /// </summary>
    public ArrayList animalB = Animal.betul;
    public ArrayList animalS = Animal.salah;

    public ArrayList animeB = Anime.betul;
    public ArrayList animeS = Anime.salah;

    public ArrayList culturalB = Cultural.betul;
    public ArrayList culturalS = Cultural.salah;

    public ArrayList foodB = Food.betul;
    public ArrayList foodS = Food.salah;

    public ArrayList sportB = Sport.betul;
    public ArrayList sportS = Sport.salah;

    public ArrayList tradisionalB = Traditional.betul;
    public ArrayList tradisionalS = Traditional.salah;

    public ArrayList campurB = Campur.betul;
    public ArrayList campurS = Campur.salah;

    public ArrayList movieB = Movies.betul;
    public ArrayList movieS = Movies.salah;

    public ArrayList barangB = Barang.betul;
    public ArrayList barangS = Barang.salah;

    public ArrayList randomB = RandomCategory.betul;
    public ArrayList randomS = RandomCategory.salah;

    /// <summary>
    /// Both start as one space and each word adds a newline first, so every list shows one word per
    /// line under a first line holding that space.
    /// </summary>
    public string senaraiB = " ", senaraiS = " ";
    private Button nextP;
    private string language;

    private GoogleMobileAdsManager admobManager;

    void Start()
    {
        GameObject obj = GameObject.Find("AdmobManager");
        if (obj != null)
        {
            admobManager = obj.GetComponent<GoogleMobileAdsManager>();
            admobManager.RequestInterstitial();
            admobManager.ShowInterstitial();
            admobManager.bannerView.Hide();
        }
        language = LanguageManager.getLanguage();
        Text tb = GameObject.Find("TextB").GetComponent<Text>();
        Text ts = GameObject.Find("TextS").GetComponent<Text>();

        nextP = GameObject.Find("nextB").GetComponent<Button>();
        if (Player.play1 == 1)
        {
            nextP.interactable = false;
        }

        tb.text = sB();
        ts.text = sS();
    }

    void Update()
    {
    }

    public void pergi()
    {
        // nextB runs by name through Invoke 0.5 seconds after the click starts.
        audio.PlayOneShot(click);
        Invoke("nextB", 0.5f);
    }

    public void nextB()
    {
        // Player.play picks the slot for Jumlah.markah; int.Parse throws a FormatException if
        // markah is not a whole number.
        if (Player.play == 3)
        {
            score3 = int.Parse(Jumlah.markah);
            Category.goLevel(Category.level);

        }

        else if (Player.play == 2)
        {
            score2 = int.Parse(Jumlah.markah);
            Category.goLevel(Category.level);

        }

        else if (Player.play == 1)
        {
            score1 = int.Parse(Jumlah.markah);
            // With Player.play at 1, Player.play1 picks scene 15 for 3 and scene 14 for 2; any
            // other value loads nothing here.
            if (Player.play1 == 3)
            {
                Application.LoadLevel(15); //p3
            }
            else if (Player.play1 == 2)
            {
                Application.LoadLevel(14); //p2
            }

        }

        // Application.LoadLevel takes effect at the end of the frame, so these lines still run.
        // Example: with Player.play at 2, score2 is stored and Player.play becomes 1.
        Player.play--;
        Jumlah.markah = "0";
    }

    /// <summary>
    /// Appends each correct list to senaraiB in a fixed category order and returns the whole text.
    /// It appends to the field rather than starting fresh, so a second call would repeat every
    /// word. Example: animalB holding Cat and foodB holding Rice give a space, a newline, Cat, a
    /// newline, Rice.
    /// </summary>
    public string sB()
    {
        for (int i = 0; i < animalB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + animalB[i].ToString();
        }

        for (int i = 0; i < animeB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + animeB[i].ToString();
        }

        for (int i = 0; i < culturalB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + culturalB[i].ToString();
        }

        for (int i = 0; i < foodB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + foodB[i].ToString();
        }

        for (int i = 0; i < sportB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + sportB[i].ToString();
        }

        for (int i = 0; i < tradisionalB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + tradisionalB[i].ToString();
        }

        for (int i = 0; i < campurB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + campurB[i].ToString();
        }

        for (int i = 0; i < movieB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + movieB[i].ToString();
        }

        for (int i = 0; i < barangB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + barangB[i].ToString();
        }

        for (int i = 0; i < randomB.Count; i++)
        {
            senaraiB = senaraiB + "\n" + randomB[i].ToString();
        }


        return senaraiB;
    }

    /// <summary>
    /// Builds the passed list the same way, from the ten S lists into senaraiS.
    /// </summary>
    public string sS()
    {
        for (int i = 0; i < animalS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + animalS[i].ToString();
        }

        for (int i = 0; i < animeS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + animeS[i].ToString();
        }

        for (int i = 0; i < culturalS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + culturalS[i].ToString();
        }

        for (int i = 0; i < foodS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + foodS[i].ToString();
        }

        for (int i = 0; i < sportS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + sportS[i].ToString();
        }

        for (int i = 0; i < tradisionalS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + tradisionalS[i].ToString();
        }

        for (int i = 0; i < campurS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + campurS[i].ToString();
        }

        for (int i = 0; i < movieS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + movieS[i].ToString();
        }

        for (int i = 0; i < barangS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + barangS[i].ToString();
        }

        for (int i = 0; i < randomS.Count; i++)
        {
            senaraiS = senaraiS + "\n" + randomS[i].ToString();
        }

        return senaraiS;
    }



}
