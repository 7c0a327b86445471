/*
 * Sets up the ad services, restores normal game speed, then loads the MainMenu scene after four
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class delay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds ();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		// Other scenes leave timeScale at 0 when paused or ended, and WaitForSeconds would then
		// never finish.
		Time.timeScale = 1;
		StartCoroutine (Wait (4));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator Wait(float time)
	{
		print ("coroutine start");
		yield return new WaitForSeconds (time);

		Application.LoadLevel ("MainMenu");
		print ("coroutine end");

	}

}
