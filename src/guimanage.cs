/*
 * Runs a level's HUD and its end states. Each frame it shows the countdown and the shared "win"
 * count against n_dino. Once the target is met, a win panel appears after three seconds; if time
 * runs out first, a lose panel appears. The button handlers pause, resume, restart, change scene
 * or quit, and timeScale 0 freezes play behind every panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
	

public class guimanage : MonoBehaviour {
	public float gameTime;
	int secondsLeft;
	public int n_dino;
	public Text counter;
	public Text total_dino;
	int remaning;
	public GameObject timeg;
	public GameObject exitp;
	public GameObject pausep;
	public GameObject pauseb;
	public GameObject win;
	public GameObject lose;
	public string nxtlevel;
	public int currentlevel;
	private float native_width = 1280f;
	private float native_height = 800f;
	bool once = true;
	bool showWinAd = true;
	bool showLoseAd = true;
	void Awake()
	{

	}
	void Start () {
		once = true;
		showWinAd = true;
		showLoseAd = true;
		Time.timeScale = 1;
		exitp.SetActive (false);
		pauseb.SetActive (true);
		pausep.SetActive (false);
		win.SetActive (false);
		lose.SetActive (false);
		timeg.SetActive (true);
		// An ad is preloaded here so the lose branch can show one at once.
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
		AdBuddizBinding.CacheAds ();
	}
	
	// Update is called once per frame
	void Update () {

		// The cast truncates, so 4.7 seconds left shows as 4.
		secondsLeft = (int)gameTime;
		counter.text = "Timer: "+secondsLeft.ToString();
		total_dino.text = "TOTAL:"+PlayerPrefs.GetInt("win").ToString() +"/"+n_dino.ToString();
		// Escape shows an ad and freezes play behind the exit prompt; nob undoes this.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Advertisement.Show();
			exitp.SetActive (true);
			pauseb.SetActive(false);
			Time.timeScale = 0;
		}

		gameTime -= Time.deltaTime;
		// This runs every frame while the target is met, so Wait is started repeatedly; showWinAd
		// keeps its ad to one showing.
		if (PlayerPrefs.GetInt ("win") >= n_dino) {
			// Stores this level's number under "lock" for level unlocking, unless a later level is
			// already unlocked.
			if (PlayerPrefs.GetInt ("lock") < currentlevel)
				PlayerPrefs.SetInt ("lock", currentlevel);
			StartCoroutine (Wait (3));
		}
		if (gameTime <= 0 && PlayerPrefs.GetInt ("win") < n_dino)
		{
			pauseb.SetActive(false);
			timeg.SetActive (false);
			lose.SetActive (true);
			// showLoseAd keeps the lose ad to one showing, then caches another.
			if (showLoseAd) {
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
				showLoseAd = false;
			}
			// With timeScale 0, deltaTime is 0, so gameTime stops falling while Update keeps
			// running.
			Time.timeScale = 0;
		}


	
	}

	public void pausb()
	{
		AdBuddizBinding.ShowAd ();
		Time.timeScale = 0;
		timeg.SetActive (false);
		pausep.SetActive (true);
		pauseb.SetActive(false);
	}
	/// <summary>
	/// Resumes from pausb's panel and restores the timer and pause button.
	/// </summary>
	public void pausp () {
		pauseb.SetActive (true);
		pausep.SetActive(false);
		timeg.SetActive (true);
		Time.timeScale = 1;
	}
	public void restart()
	{
		// Reloading the scene runs Damage.Awake again, which resets the "win" count to 0.
		Application.LoadLevel (Application.loadedLevel);
	}
	public void mainmnu()
	{

		Application.LoadLevel("load");
	
	}
	public void nextlevel()
	{
		
		Application.LoadLevel(nxtlevel);
	}
	public void quite()
	{
		
		Application.Quit();
	}
	public void nob()
	{
		Time.timeScale = 1;
		pauseb.SetActive (true);
		exitp.SetActive (false);
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so a pause during the wait delays the win panel until
	/// timeScale is 1 again.
	/// </summary>
	IEnumerator Wait(float time)
	{
		yield return new WaitForSeconds (time);
		win.SetActive (true);

		if (showWinAd) {
			Advertisement.Show();
			showWinAd = false;
		}
		Time.timeScale = 0;
		pauseb.SetActive (false);
		timeg.SetActive (false);
	}
}
