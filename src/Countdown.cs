using UnityEngine;

public class Countdown : MonoBehaviour {

	/// <summary>
	/// Seconds left in the level: guiscript sets it as the level starts and ends the game once it reaches zero.
	/// </summary>
	public static float timeLeft;

	// Update is called once per frame
	void Update () {
		// Scaled time, so the count stops while Time.timeScale is 0.
		timeLeft -= Time.deltaTime;
	}
}
