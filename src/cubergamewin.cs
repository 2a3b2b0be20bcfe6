/*
 * Awards the win when a truck-tagged collider enters the trigger: it shows the win panel, grants
 * one to three stars based on the remaining countdown time, and then silences all audio and
 * freezes time. The iswin flag stops repeat triggers.
 */
using UnityEngine;
using UnityEngine.UI;

public class cubergamewin : MonoBehaviour {

	public GameObject gamewinpanel;
	public GameObject hud4;

	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	public AudioSource aud2;

	public AudioClip starsound;

	bool sound1;
	bool sound2;
	bool sound3;
	bool iswin;

	AudioSource[] audiosources;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag == "truck" && !iswin)
		{
			iswin = true;
			Invoke("gamewinn", 0.5f);

		}
	}

	public void gamewinn() 
	{

		// For example, 20 seconds left falls in the middle band, so two stars appear 0.75 seconds
		// apart.
		if( Countdown.timeLeft >= 28)
		{
			Invoke("star1active", 0.75f);
			Invoke("star2active", 1.5f);
			Invoke("star3active", 2.25f);
		}
		else if (Countdown.timeLeft >= 18 && Countdown.timeLeft < 28)
		{
			Invoke("star1active", 0.75f);
			Invoke("star2active", 1.5f);
		}
		else if (Countdown.timeLeft >= 0 && Countdown.timeLeft < 18)
		{

			Invoke("star1active", 0.75f);
		}
		else if(Countdown.timeLeft < 10)
		{

			star1.SetActive (true);
		}

		guiscript.notpause = true;
		hud4.SetActive(false);
		gamewinpanel.SetActive(true);

		// The freeze at 3 seconds comes after the last star at 2.25 seconds, since Invoke stops
		// advancing once timeScale is zero.
		Invoke ("timeend", 3f);
		Invoke("displayad", 0.25f);
	}

	public void star1active()
	{
		aud2.PlayOneShot(starsound);

		star1.SetActive (true);
	}
	public void star2active()
	{
		aud2.PlayOneShot(starsound);
		star2.SetActive (true);
	}
	public void star3active()
	{
		aud2.PlayOneShot(starsound);
		star3.SetActive (true);
	}

	public void timeend()
	{
		audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audiosource in audiosources)
		{
			audiosource.enabled = false;
		}
		Time.timeScale = 0f;
	}
	void displayad()
	{
		AdsManager.Instance.ShowUnityAddAndAdmob();

	}
}
