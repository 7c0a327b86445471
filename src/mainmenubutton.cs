/*
 * Runs the main menu. Pressing Escape, which is the Android back key in Unity, shows an ad through
 * AdBuddizBinding and opens the ext panel. The yes method quits the app and nob closes the panel
 * again.
 */
using UnityEngine;

public class mainmenubutton : MonoBehaviour {

	public GameObject ext;
		
		private bool once = true;
	void Start () 
	{
		
		once =true;
		ext.SetActive(false);
			
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This fires on every press, including presses while ext is already open, so each press
		// shows another ad.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			AdBuddizBinding.ShowAd();	
			once = false;
			ext.SetActive (true);

		}
	
	}
	public void yes()
	{
	Application.Quit();
	}
	public void nob()
	{
	ext.SetActive(false);
	}
	public void rateus()
	{
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinohunt&hl=en");
		
	}
	public void more()
	{
	Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
	public void ply()
	{
		print ("play pressed");
		Application.LoadLevel ("levelselect");
	
	}
}
