using UnityEngine;

public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}

public class watergameover : MonoBehaviour {
	
	public GameObject hud2;
	public GameObject gameoverpanel;
	private AudioSource[] audiosources;
	private bool isover;
	
	
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	void OnTriggerEnter (Collider col){
		
		
		
		if(col.gameObject.tag == "truck" && !isover){
			
			isover = true;
			AdsManager.Instance.ShowHeyzappadd();
			// Delays the game over by one second of scaled time so the ad call runs first; only the
			// first entry counts.
			Invoke ("gameoverr",1);
			
			
			
			
		}
	}
	
	void gameoverr(){
		
		

			
			guiscript.notpause = true;	
			
			
			hud2.SetActive(false);
			
			gameoverpanel.SetActive(true);
			
		
			// Freezing time stops physics and Invoke timers; disabling every AudioSource found
			// mutes all sound, including sources other scripts own.
			Time.timeScale=0;
			audiosources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach(AudioSource audiosource in audiosources) audiosource.enabled = false;

		
	}
}
