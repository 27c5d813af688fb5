/*
 * Saves a steering choice and loads the level named by the saved "LevelTXT" string, and swaps the
 * upgrade menu for the steering menu.
 */
using UnityEngine;
public class StartGame: MonoBehaviour {
	public GameObject loadinnnn ;
	public GameObject UpgradeMen ;
	public GameObject SteerMennn ;
	public void Startnnn (int id)
	{
		// Only ids 1 to 3 are saved as "Steer"; any other id leaves the stored value unchanged.
		if (id == 1) 
		{
			SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Steer", 1);
		}
		if (id == 2) 
		{
			SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Steer", 2);
		}
		if (id == 3) 
		{
			SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Steer", 3);
		}
		loadinnnn.SetActive(true);
		Application.LoadLevelAsync (SecPlayerPrefs.SecurePlayerPrefs.GetString ("LevelTXT"));
	}
	public void Go ()
	{
		UpgradeMen.SetActive (false);
		SteerMennn.SetActive(true) ;
	}
	// Use this for initialization
	void Start () {
	
	}
}
