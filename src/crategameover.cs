using UnityEngine;

public class crategameover : MonoBehaviour {



	public GameObject gameoverpanel;
	public GameObject hud3;
	AudioSource[] audiosources;
	bool isover;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)  
	{ 
		
		if(col.gameObject.tag == "crate" && !isover)
		{
			// The first crate contact schedules the call after half a second of scaled game time.
			isover = true;
			Invoke("crateover", 0.5f);
		}	
		
	} 

	void crateover()
	{
		AdsManager.Instance.ShowHeyzappadd();

		guiscript.notpause = true;
		hud3.SetActive(false);
		gameoverpanel.SetActive(true);

		// This also halts any pending Invoke, since Invoke runs on scaled time.
		Time.timeScale = 0f;

		audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audiosource in audiosources)
		{
			audiosource.enabled = false;
		}



	}
}
