/*
 * Main menu that seeds default preferences on first run, hides lock overlays for unlocked levels,
 * and wires every button listener in Start. Each level button loads its own scene by name, gated
 * on a preference key that Utility sets to 3 after a win. The other buttons open store pages, the
 * settings scene, or a separate window panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenoRPG : MonoBehaviour {
	public Button start,l1,l2,l3,l4,l5,l6,Setting,MessageFirst,Like, WindowsEDi , NewGame;
	public GameObject loadinnnnnnn, load , LevelSelect , locknnn2 , locknnn3 , mainMeno,locknnn4,locknnn5 , locknnn6 , WinWindow;
	public Button Exit;
	public bool APP;
	// Use this for initialization
	void Start () {

		// Raned is written last as 7 and marks the defaults as stored, so a fresh install reading
		// 0 takes this branch once. Enemy 7 selects Spawner0's repeating wave mode.
		if (PlayerPrefs.GetInt ("Raned")!=7) {
			PlayerPrefs.SetInt ("DrawDistance",140);
			PlayerPrefs.SetInt ("Enemy",7);
			PlayerPrefs.SetInt ("BloomHDR",0);
			PlayerPrefs.SetInt ("FirstRun",1);
			PlayerPrefs.SetInt ("Raned",7);
			PlayerPrefs.SetInt ("Fire",1);
		}

		// Each lock key matches the scene name its button loads, e.g. Level77 for l2. Level7,
		// loaded by l1, has no gate.
		if (PlayerPrefs.GetInt ("Level77") == 3) {
			locknnn2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level9") == 3) {
			locknnn3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level10") == 3) {
			locknnn4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level11") == 3) {
			locknnn5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level12") == 3) {
			locknnn6.SetActive (false);
		}
		WindowsEDi.onClick.AddListener (() =>
		{
			mainMeno.SetActive(false);
			WinWindow.SetActive(true);
		});

		// A null check through Unity's bool conversion lets a scene leave out these optional
		// buttons.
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

		// No LevelNum is stored here; Utility unlocks levels through its own LevelNumToUnlock
		// field.
		l1.onClick.AddListener (() =>
			{
			loadinnnnnnn.SetActive(true);
			Application.LoadLevelAsync ("Level7");
		});

		l2.onClick.AddListener (() =>
			{
				// Clicking a locked level does nothing: neither the loading overlay nor the scene
				// load runs.
				if (PlayerPrefs.GetInt ("Level77") == 3) 
				{
			         	loadinnnnnnn.SetActive(true);
				    	Application.LoadLevelAsync ("Level77");

				}
		});

		l3.onClick.AddListener (() =>
		{
			if (PlayerPrefs.GetInt ("Level9") == 3) {
				Application.LoadLevelAsync ("Level9");
				load.SetActive(true);
			}
		});

		l4.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level10") == 3) 
				{
					Application.LoadLevelAsync ("Level10");
					load.SetActive(true);

				}
			});
		l5.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level11") == 3) 
				{
					Application.LoadLevelAsync ("Level11");
					load.SetActive(true);

				}
			});
		l6.onClick.AddListener (() =>
			{
				if (PlayerPrefs.GetInt ("Level12") == 3) 
				{
					Application.LoadLevelAsync ("Level12");
					load.SetActive(true);
				}
			});
		// Disposes the handle of each thread in the current process, then kills the process
		// outright.
		if (Exit) {
		Exit.onClick.AddListener (() =>   {
			foreach (System.Diagnostics.ProcessThread thread in System.Diagnostics.Process.GetCurrentProcess().Threads)
			{
				thread.Dispose();
			}
			
			System.Diagnostics.Process.GetCurrentProcess().Kill(); });
		}
		if (Setting) {

		// Settings load asynchronously, with no loading overlay shown.
		Setting.onClick.AddListener (() => {
			Application.LoadLevelAsync("Setting");


		});

		
		}
		// Without APP, this starts the store app through an Android intent with ACTION_EDIT and
		// the store's package set. With APP, it opens a web page.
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
		
		// Escape returns from level select to the main panel rather than quitting.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LevelSelect.SetActive(false);
			mainMeno.SetActive(true);
		}
	}
	/// <summary>
	/// Ends the app at once, like the Exit button, but can be called from outside this class.
	/// </summary>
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
