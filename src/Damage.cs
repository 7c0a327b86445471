/*
 * Handles hits on a target: the first hit makes it run, and the second kills it through Die. Die
 * removes the object two seconds later and raises the shared "win" count in PlayerPrefs by one.
 */
using UnityEngine;


public class Damage : MonoBehaviour
{
	int hitno;
	public bool Hit;
	public bool Died;
	public GameObject dinosound;
	public GameObject dinosound1;
	int deercounter;
	public GameObject bloodSplatterEffect;
	void Awake()
	{
		// Every instance clears the shared "win" count when the scene loads, so kills from an
		// earlier round don't carry over.
		PlayerPrefs.SetInt ("win", 0);
		deercounter = 0;
		hitno = 0;
		dinosound.SetActive (false);
		dinosound1.SetActive (false);
	}
	void Start()
	{
		print ("deer counter" + deercounter);
		deercounter = PlayerPrefs.GetInt ("win");
		
	}
	void Update()
	{
		
		// Refreshed each frame so Die adds to the count other instances may have raised, not a
		// stale copy.
		deercounter = PlayerPrefs.GetInt ("win");
	}


	/// <summary>
	/// The first hit plays run; the second plays die and sends Die; later hits do nothing.
	/// </summary>
	public void ApplyDamage(float damage)
	{
		if (hitno <= 0) {
			GetComponent<Animation>().Play("run");
			hitno++;
			dinosound.SetActive (true);
			
		}
		else if (hitno == 1)
		{
			hitno++;
			dinosound1.SetActive(true);
			GetComponent<Animation>().Play("die");
			SendMessage("Die");
			
		}
		
	}

	public void Die()
	{
		print ("died");

		// Destruction waits two seconds, which leaves time for the die animation; the count below
		// is still updated at once.
		Destroy(gameObject,2);
	
		deercounter++;
		PlayerPrefs.SetInt("win", deercounter);
		print ("die deer counter" + deercounter);
	}
}
