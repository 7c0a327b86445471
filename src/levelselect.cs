/*
 * Drives a level-select screen from the saved "lock" value in PlayerPrefs. On start it hides the
 * first overlay in lok, and every frame it hides more overlays as that value grows. Each public
 * method takes no arguments and loads one scene by name: level1 to level10 load the scenes with
 * those names, and bac loads the "load" scene.
 */
using UnityEngine;

public class levelselect : MonoBehaviour {

 /// <summary>
 /// Needs at least ten non-null entries once the saved value reaches 9, since that branch indexes
 /// lok[9].
 /// </summary>
 public GameObject[] lok;
	void Start () 
	{
	// Runs before the first Update, so entry 0 is hidden even when the saved value is 0 or
	// missing.
	lok[0].SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	// This is re-read every frame. A saved "lock" value n hides lok[0] through lok[n], so 3 hides
	// four overlays, and 9 or more (10 once the last level is won) hides all ten. A missing key
	// reads as 0 and hides nothing more. Overlays are never shown again here.
	if(PlayerPrefs.GetInt("lock")== 1)
	{
	// Each branch repeats the hides of the branch above it and adds one more. A value of 0 or
	// below, including a negative one, matches no branch. PlayerPrefs is read again for each
	// check, up to nine times a frame.
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		
	}
else if(PlayerPrefs.GetInt("lock")== 2)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 3)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 4)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 5)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		lok[5].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 6)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		lok[5].SetActive(false);
		lok[6].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 7)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		lok[5].SetActive(false);
		lok[6].SetActive(false);
		lok[7].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")== 8)
	{
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		lok[5].SetActive(false);
		lok[6].SetActive(false);
		lok[7].SetActive(false);
		lok[8].SetActive(false);
		
	}
	else if(PlayerPrefs.GetInt("lock")>= 9)
	{
	// The check above uses >= rather than ==, so a value of 10 or higher still takes this branch
	// and hides all ten entries.
	lok[0].SetActive(false);
		lok[1].SetActive(false);
		lok[2].SetActive(false);
		lok[3].SetActive(false);
		lok[4].SetActive(false);
		lok[5].SetActive(false);
		lok[6].SetActive(false);
		lok[7].SetActive(false);
		lok[8].SetActive(false);
			lok[9].SetActive(false);
		
	}
	}
	/// <summary>
	/// Loads by scene name, so the "load" scene must be listed in the build's scenes or loading
	/// fails.
	/// </summary>
	public void bac()
	{
	Application.LoadLevel("load");
}
	/// <summary>
	/// Each levelN method loads the scene whose name is the string it passes. Renaming a scene
	/// means editing the matching string here.
	/// </summary>
	public void level1()
	{
	Application.LoadLevel("level1");
		
		
	}
	public void level2()
	{
	Application.LoadLevel("level2");
		
		
	}
	public void level3()
	{
	Application.LoadLevel("level3");
		
		
	}
	public void level4()
	{
	Application.LoadLevel("level4");
		
		
	}
	public void level5()
	{
	Application.LoadLevel("level5");
		
		
	}
	public void level6()
	{
	Application.LoadLevel("level6");
		
		
	}
	public void level7()
	{
	Application.LoadLevel("level7");
		
		
	}
	public void level8()
	{
	Application.LoadLevel("level8");
		
		
	}
	public void level9()
	{
	Application.LoadLevel("level9");
		
		
	}
	public void level10()
	{
	Application.LoadLevel("level10");
		
		
	}
}
