/*
 * Drives the main menu's panels, the sound toggle and the quit prompt through UI button callbacks
 * plus a per-frame Update. The sound buttons write the "playsound" pref through soundon and
 * soundoff and never touch the AudioSource directly; Update reads the pref back each frame. The
 * isquite field and the static notquite flag together decide what Escape does. play raises
 * notquite and only vehicleback lowers it, so while the vehicle panel or any truck panel is open,
 * Escape cannot open the quit panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Main menu controller. The "playsound" pref is the single source of the sound state: 0 means on,
/// 2 means off, and Update re-applies it to the AudioSource and buttons every frame, keeping the
/// AudioSource off while the quit panel is up.
/// </summary>
public class menuscript : MonoBehaviour {
    public GameObject hud;
    public GameObject vehicalpanel;
    public GameObject cargopanel;
    public GameObject citypanel;
    public GameObject bonuspanel;
    public GameObject quitepanel;
    public GameObject soundoffbutton;
    public GameObject soundonbutton;
    public AudioSource aud1;
    public Text unlockcity;
    public Text unlockbonus;
    bool isquite;
    /// <summary>
    /// Static, so its value outlives this component and is shared by every instance of the class.
    /// </summary>
    public static bool notquite;

    public	int soundplay;

    // Use this for initialization
    void Start () {
      soundplay = PlayerPrefs.GetInt("playsound");
      print(soundplay);
      Screen.sleepTimeout = SleepTimeout.NeverSleep;
		isquite = false;
        hud.SetActive(true);
        vehicalpanel.SetActive(false);
        cargopanel.SetActive(false);
        citypanel.SetActive(false);
        bonuspanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

        // GetInt returns 0 when the key is missing, so a first launch counts as sound on; any
        // stored value other than 0 or 2 leaves the AudioSource and both buttons untouched.
        if (PlayerPrefs.GetInt("playsound")==2)
        {
            aud1.enabled = false;
            soundoffbutton.SetActive(true);
        soundonbutton.SetActive(false);
        }
        // While the quit panel is up, the music stays off.
        if (PlayerPrefs.GetInt("playsound")==0)
        {
            aud1.enabled = !isquite;
            soundonbutton.SetActive(true);
            soundoffbutton.SetActive(false);
        }
        // Escape toggles the prompt: with the quit panel closed and notquite false it opens the
        // panel, and with the panel open it closes it whatever notquite holds.
        if (Input.GetKeyDown (KeyCode.Escape) && !isquite && !notquite) {
			quitee ();
		} else if (Input.GetKeyDown (KeyCode.Escape) && isquite) {
			no ();
		}
	}
	public void soundoff()
    {
        PlayerPrefs.SetInt("playsound", 2);
        print("if m off");
    }
    public void soundon()
    {
        PlayerPrefs.SetInt("playsound", 0);
        print("i m on");
    }
    public void quitee()
    {
        aud1.enabled = false;
        quitepanel.SetActive (true);
        AdsManager.Instance.ShowStartApp();
		isquite = true;
		hud.SetActive(false);
	}

	public void yes()
	{
        Application.Quit ();
	}

	public void no()
	{
        // Re-enables music only for the on value; with sound off, Update would disable it again on
        // the next frame anyway.
        if (PlayerPrefs.GetInt("playsound") == 0)
        {
            aud1.enabled = true;
        }
        hud.SetActive (true);
		quitepanel.SetActive (false);
		isquite = false;
	}

	public void play()
	{
		notquite = true;
		hud.SetActive(false);
		vehicalpanel.SetActive(true);

	}
	public void vehicleback()
	{
		notquite = false;
		vehicalpanel.SetActive(false);
		hud.SetActive(true);
	}

	public void cargotruck()
	{
		vehicalpanel.SetActive (false);
        cargopanel.SetActive(true);
	}

    public void cargotruckback()
    {
       // Resets three flags in prefs before returning to the vehicle panel; citytruckback and
       // bonustruckback do the same.
       PlayerPrefs.SetInt("bool1", 0);
        PlayerPrefs.SetInt("bool2", 0);
        PlayerPrefs.SetInt("bool3", 0);
        vehicalpanel.SetActive(true);
        cargopanel.SetActive(false);
    }

	public void citytruck()
	{
    	vehicalpanel.SetActive(false);
		citypanel.SetActive(true);
	}

    public void citytruckback()
    {
        PlayerPrefs.SetInt("bool1", 0);
        PlayerPrefs.SetInt("bool2", 0);
        PlayerPrefs.SetInt("bool3", 0);
        vehicalpanel.SetActive(true);
        citypanel.SetActive(false);
    }

	public void bonustruck()
	{
		vehicalpanel.SetActive(false);
		bonuspanel.SetActive(true);
    }
    public void Link1()
    {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.extreme.truck.cargo.drive&hl=en");
     }

	public void bonustruckback()
    {
        PlayerPrefs.SetInt("bool1", 0);
        PlayerPrefs.SetInt("bool2", 0);
        PlayerPrefs.SetInt("bool3", 0);
        vehicalpanel.SetActive(true);
		bonuspanel.SetActive(false);
	}
	public void city()
	{
		unlockcity.gameObject.SetActive(true);
		unlockbonus.gameObject.SetActive(false);
		// Invoke finds cleartext by its name, so renaming that method silently stops the message
		// from hiding after one second.
		Invoke("cleartext",1.0f);	
	}
	
	public void bonus()
	{
		unlockbonus.gameObject.SetActive(true);
		unlockcity.gameObject.SetActive(false);
		// Same as in city, but the timer targets cleartext1 by name.
		Invoke("cleartext1",1.0f);	
	}

	public void cleartext()
	{
		unlockcity.gameObject.SetActive(false);
	}
	public void cleartext1()
	{
		unlockbonus.gameObject.SetActive(false);
	}




    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truck.cargo.pk.driver");
    }
    public void moree()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

}
