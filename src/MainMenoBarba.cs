/*
 * Main menu that seeds default preferences on first run, hides lock overlays for unlocked levels,
 * and wires every button listener in Start. Each level button stores a LevelNum preference and
 * loads the same Level13 scene asynchronously. LevelLoader reads that number to choose what to
 * show, and UtilityBarbar writes the next level's flag on a win. The other buttons open store
 * pages, the settings scene, or a separate window panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenoBarba : MonoBehaviour {
	public Button start,l1,l2,l3,l4,l5,l6,Setting,MessageFirst,Like, WindowsEDi , NewGame;
	public GameObject loadinnnnnnn, load , LevelSelect , locknnn2 , locknnn3 , mainMeno,locknnn4,locknnn5 , locknnn6 , WinWindow;
	public Button Exit;
	public bool APP;
	// Use this for initialization
	void Start () {

		// Raned is written last as 7 and marks the defaults as stored. A fresh install reads 0 and
		// takes this branch once; later runs skip it.
		if (PlayerPrefs.GetInt ("Raned")!=7) {
			PlayerPrefs.SetInt ("DrawDistance",140);
			PlayerPrefs.SetInt ("Enemy",7);
			PlayerPrefs.SetInt ("BloomHDR",0);
			PlayerPrefs.SetInt ("FirstRun",1);
			PlayerPrefs.SetInt ("Raned",7);
			PlayerPrefs.SetInt ("Fire",1);
		}

		// A flag of 3 marks a level as unlocked. Each key equals the LevelNum its button stores,
		// so locknnn2 pairs with l2 and Level14.
		if (PlayerPrefs.GetInt ("Level14") == 3) {
			locknnn2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level15") == 3) {
			locknnn3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level16") == 3) {
			locknnn4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level17") == 3) {
			locknnn5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level177") == 3) {
			locknnn6.SetActive (false);
		}
		WindowsEDi.onClick.AddListener (() =>
		{
			mainMeno.SetActive(false);
			WinWindow.SetActive(true);
		});

		// Optional buttons are null-checked through Unity's bool conversion, so a scene without
		// them skips the listener.
		if (NewGame) {
			NewGame.onClick.AddListener (() => {

				if (APP == false) {
					Application.OpenURL ("https://cafebazaar.ir/app/com.example.sequel/?l=fa");
				} else {
					Application.OpenURL ("https://iranapps.ir/app/com.example.sequel");
				}
			});
		}
		start.onClick.AddListener (() =>
		{
			LevelSelect.SetActive(true);
		});

		// The first level needs no unlock flag. LevelNum is written before the load so LevelLoader
		// can read it in the new scene's Start.
		l1.onClick.AddListener (() =>
			{
			loadinnnnnnn.SetActive(true);
			PlayerPrefs.SetInt ("LevelNum",13);
			Application.LoadLevelAsync ("Level13");
		});

		l2.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level14") == 3) 
				{
			         	loadinnnnnnn.SetActive(true);
						PlayerPrefs.SetInt ("LevelNum",14);
				    	Application.LoadLevelAsync ("Level13");

				}
		});

		l3.onClick.AddListener (() =>
		{
			if (PlayerPrefs.GetInt ("Level15") == 3) {
				PlayerPrefs.SetInt ("LevelNum",15);
				Application.LoadLevelAsync ("Level13");
				load.SetActive(true);
			}
		});

		l4.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level16") == 3) 
				{
					PlayerPrefs.SetInt ("LevelNum",16);
					Application.LoadLevelAsync ("Level13");
					load.SetActive(true);

				}
			});
		l5.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level17") == 3) 
				{
					PlayerPrefs.SetInt ("LevelNum",17);
					Application.LoadLevelAsync ("Level13");
					load.SetActive(true);

				}
			});
		l6.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level177") == 3) 
				{
					PlayerPrefs.SetInt ("LevelNum",177);
					Application.LoadLevelAsync ("Level13");
					load.SetActive(true);
				}
			});
		// Disposes the handle of each thread in the current process, then kills the process, which
		// ends the app at once.
		if (Exit) {
		Exit.onClick.AddListener (() =>   {
			foreach (System.Diagnostics.ProcessThread thread in System.Diagnostics.Process.GetCurrentProcess().Threads)
			{
				thread.Dispose();
			}
			
			System.Diagnostics.Process.GetCurrentProcess().Kill(); });
		}
		if (Setting) {

		Setting.onClick.AddListener (() => {
			Application.LoadLevelAsync("Setting");


		});

		
		}
		// Without APP, this starts the store app through an Android intent with ACTION_EDIT and
		// the store's package set. With APP, it opens a web page instead.
		Like.onClick.AddListener (() =>
		{

			if (APP == false) {


				AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
				AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
				AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
				intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_EDIT"));
				intentObject.Call<AndroidJavaObject> ("setData", uriClass.CallStatic<AndroidJavaObject> ("parse", "bazaar://details?id=com.example.rateme"));
				intentObject.Call<AndroidJavaObject> ("setPackage", "com.farsitel.bazaar");

				AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		
				AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");

		
				currentActivity.Call ("startActivity", intentObject);
			} else {
				Application.OpenURL ("https://iranapps.ir/app/com.example.rateus");
			}

		});

		
	}

	// Update is called once per frame
	void Update () {
		
		// Escape only closes level select and shows the main panel again; it does not quit.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LevelSelect.SetActive(false);
			mainMeno.SetActive(true);
		}
	}
	public void onBackPressed()
	{
		foreach (System.Diagnostics.ProcessThread thread in System.Diagnostics.Process.GetCurrentProcess().Threads)
		{
			thread.Dispose();
		}
		
		System.Diagnostics.Process.GetCurrentProcess().Kill(); 
	}
	public void OpenURLGame(string val)
	{
		Application.OpenURL(val);
	}
}
