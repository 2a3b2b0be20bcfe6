/*
 * Drives a level-select screen for three truck game modes by reading saved progress from
 * PlayerPrefs. Start opens at most one mode panel, then hides each stage lock whose stage number
 * is within that mode's saved unlock count. The three public methods, meant to be called with a
 * stage number, record the choice in static fields. They then show the loading overlay, request an
 * interstitial ad and load that mode's scene. The static fields are the only state carried across
 * that scene load.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelselection : MonoBehaviour {
	
	/// <summary>
	/// One selection per mode; static, so the values outlive this scene and are there for scripts
	/// in the loaded scene. Exactly one is non-zero after any of the three load methods runs.
	/// </summary>
	public static int levelselected1;
	public static int levelselected2;
	public static int levelselected3;

	
	/// <summary>
	/// Overlay shown just before the synchronous scene load, so it is visible while the next scene
	/// loads.
	/// </summary>
	public GameObject loading;
	/// <summary>
	/// Stage locks for the first mode, numbered 2 to 20; stage 1 has no lock and so is always open.
	/// The "a" and "b" sets below serve the second and third modes the same way. Each field must be
	/// assigned, because Start dereferences it once its threshold is met.
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;
	public GameObject lock2a;
	public GameObject lock3a;
	public GameObject lock4a;
	public GameObject lock5a;
	public GameObject lock6a;
	public GameObject lock7a;
	public GameObject lock8a;
	public GameObject lock9a;
	public GameObject lock10a;
	public GameObject lock11a;
	public GameObject lock12a;
	public GameObject lock13a;
	public GameObject lock14a;
	public GameObject lock15a;
	public GameObject lock16a;
	public GameObject lock17a;
	public GameObject lock18a;
	public GameObject lock19a;
	public GameObject lock20a;
	public GameObject lock2b;
	public GameObject lock3b;
	public GameObject lock4b;
	public GameObject lock5b;
	public GameObject lock6b;
	public GameObject lock7b;
	public GameObject lock8b;
	public GameObject lock9b;
	public GameObject lock10b;
	public GameObject lock11b;
	public GameObject lock12b;
	public GameObject lock13b;
	public GameObject lock14b;
	public GameObject lock15b;
	public GameObject lock16b;
	public GameObject lock17b;
	public GameObject lock18b;
	public GameObject lock19b;
	public GameObject lock20b;
	/// <summary>
	/// Covers the city mode's entry until "unlock1" reaches 8; lockbonus does the same for the
	/// bonus entry with "unlock2".
	/// </summary>
	public GameObject lockcity;
	public GameObject lockbonus;
	
	/// <summary>
	/// Needs at least three elements, because Start may index 0, 1 or 2.
	/// </summary>
	[SerializeField] private GameObject[] LevelPanel;
	
	// Use this for initialization
	void Start () {
		
		// Restores normal speed, because the game-over handler in watergameover leaves timeScale
		// at 0 when this scene is reloaded.
		Time.timeScale = 1;
		
		// GetInt returns 0 for a missing key, so on a fresh install no panel opens. Only the first
		// flag equal to 1 counts, in the order bool1, bool2, bool3.
		if(PlayerPrefs.GetInt("bool1") == 1){
			
			LevelPanel[0].SetActive(true);
			
		}else if(PlayerPrefs.GetInt("bool2") == 1){

			
			// The flag-to-panel mapping is not in order: bool2 opens element 2 and bool3 opens
			// element 1.
			LevelPanel[2].SetActive(true);


		}else if(PlayerPrefs.GetInt("bool3") == 1){
			
			LevelPanel[1].SetActive(true);
			
		}
		
		
		
		
		// A saved count n hides locks 2 through n. For example, unlock1 = 5 hides lock2 to lock5
		// and leaves lock6 to lock20 shown. Any value of 20 or more hides them all, and 0 or 1
		// hides none.
		if(PlayerPrefs.GetInt("unlock1")>= 2){
			lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 3){
			lock3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 4){
			lock4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 5){
			lock5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 6){
			lock6.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 7){
			lock7.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 8){
			lock8.SetActive(false);
			// Reaching 8 in the first mode also opens the city entry, not just stage 8.
			lockcity.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 9){
			lock9.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 10){
			lock10.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 11){
			lock11.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 12){
			lock12.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 13){
			lock13.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 14){
			lock14.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 15){
			lock15.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 16){
			lock16.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 17){
			lock17.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 18){
			lock18.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 19){
			lock19.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock1") >= 20){
			lock20.SetActive(false);
		}
		
		
		// Same threshold rule, applied to the second mode's "a" locks and its "unlock2" key.
		if(PlayerPrefs.GetInt("unlock2")>= 2){
			lock2a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 3){
			lock3a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 4){
			lock4a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 5){
			lock5a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 6){
			lock6a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 7){
			lock7a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 8){
			lock8a.SetActive(false);
			// Reaching 8 in the second mode opens the bonus entry.
			lockbonus.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 9){
			lock9a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 10){
			lock10a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 11){
			lock11a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 12){
			lock12a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 13){
			lock13a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 14){
			lock14a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 15){
			lock15a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 16){
			lock16a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 17){
			lock17a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 18){
			lock18a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 19){
			lock19a.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock2") >= 20){
			lock20a.SetActive(false);
		}
		
		
		
		// Same rule for the third mode's "b" locks and "unlock3"; this mode opens no extra entry
		// at 8.
		if(PlayerPrefs.GetInt("unlock3")>= 2){
			lock2b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 3){
			lock3b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 4){
			lock4b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 5){
			lock5b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 6){
			lock6b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 7){
			lock7b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 8){
			lock8b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 9){
			lock9b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 10){
			lock10b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 11){
			lock11b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 12){
			lock12b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 13){
			lock13b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 14){
			lock14b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 15){
			lock15b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 16){
			lock16b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 17){
			lock17b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 18){
			lock18b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 19){
			lock19b.SetActive(false);
		}
		if(PlayerPrefs.GetInt("unlock3") >= 20){
			lock20b.SetActive(false);
		}
	}
	
	void Update () {

	}
	
	
	/// <summary>
	/// Stores the stage in levelselected1 and clears the other two before loading "cargotruckmode".
	/// For example, cargolevels(4) leaves 4, 0, 0.
	/// </summary>
	public void cargolevels (int cargoo){
		
		levelselected1 = cargoo;
		levelselected2 = 0;
		levelselected3 = 0;
		loading.SetActive (true);
		// The ad is requested before the load call, while this scene is still active.
		AdsManager.Instance.ShowInterstitial();
		// The statics must already be set here, because the next scene's scripts run after this
		// load.
		Application.LoadLevel ("cargotruckmode");
		
	}
	public void citylevels (int cityy){
		
		// Each mode zeroes the other two selections, so guiscript sets up only the stage just
		// chosen.
		levelselected1 = 0;
		levelselected2 = cityy;
		levelselected3 = 0;
		loading.SetActive (true);
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel ("citytruckmode");
		
	}
	/// <summary>
	/// Mirrors the other two methods for the third mode. bonuslevels(3) leaves 0, 0, 3 and loads
	/// "bonustruckmode".
	/// </summary>
	public void bonuslevels (int bonuss){
		
		levelselected1 = 0;
		levelselected2 = 0;
		levelselected3 = bonuss;
		loading.SetActive (true);
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel ("bonustruckmode");
		
	}
}
