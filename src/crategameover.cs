using UnityEngine;

public class crategameover : MonoBehaviour {



	public GameObject gameoverpanel;
	public GameObject hud3;
	AudioSource[] hinges;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)  
	{ 
		
		if(col.gameObject.tag == "crate")
		{
			// Each crate contact schedules another call after half a second of scaled game time.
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

		hinges = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource  h in hinges)
		{
			h.enabled = false;
		}



	}
}
