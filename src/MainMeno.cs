/*
 * Runs the main menu from PlayerPrefs. On Start it applies first-run defaults, forces a 1280x720
 * full-screen 16:9 view, hides the lock overlays of unlocked levels and the zombie lock, and wires
 * the buttons. A level button stores the chosen scene name under AppName and then shows WeaponSel.
 * Levels 2 to 5 respond only when their unlock key holds the level number. Zombie comes from
 * SetZombie and is read at click time, so it picks the scene variant. Escape closes level
 * selection and shows the menu again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Parse;
using System;
using UnityEngine.UI;
using System.Diagnostics;

public class MainMeno : MonoBehaviour {
	
	
	public Button start;
	
	public Button l1;
	public Button l2;
	public Button l3;
	public Button l4;
	public Button l5;

	public Button Setting;
	public Button MessageFirst;
	public Button Like;
	public Button WindowsEDi;
	public Button NewGame;

	public GameObject WeaponSel;
	public GameObject load;
	
	public GameObject LevelSelect;
	
	
	public GameObject locknnn2;
	public GameObject locknnn3;
	public GameObject mainMeno;
	public GameObject locknnn4;
	public GameObject locknnn5;
	
	
	public GameObject WinWindow;
	
	
	public GameObject lockZombie;
	public GameObject Zombiennn;
	
	public bool APP;
	public bool Zombie;
	
	void Start()
	{
		
		// A NoAd value of 3 turns ads off through a static call on the Android ad plugin class.
		if(PlayerPrefs.GetInt("NoAd") == 3){
			
			
			AndroidJavaClass adPlugin = new AndroidJavaClass("ir.adad.AdadUnityPlugin");
			adPlugin.CallStatic("setDisabled", "true");
		}
		
		
		// AimSe is reset to 3 on each Start unless Raned3 holds 7.
		if(PlayerPrefs.GetInt("Raned3") == 7){
			
		}else{
			PlayerPrefs.SetFloat("AimSe", 3f);
		}
		
		
		Screen.SetResolution(1280, 720, true);
		
		 // This needs an object tagged MainCamera that carries a Camera, or the lookup returns
		 // null and the line throws.
		 GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().aspect = 1280f/720f;
		

		// A FullGame value of 3 swaps the zombie lock overlay for Zombiennn.
		if(PlayerPrefs.GetInt("FullGame") == 3){
			lockZombie.SetActive(false);
			Zombiennn.SetActive(true);
			
		}
		

		// These first-run defaults are written once. Setting Raned to 7 makes later starts skip
		// this block, and clearing PlayerPrefs brings the defaults back.
		if(PlayerPrefs.GetInt("Raned") == 7){
			
		}else{
			PlayerPrefs.SetInt("DrawDistance", 140);
			PlayerPrefs.SetInt("Enemy", 7);
			PlayerPrefs.SetInt("BloomHDR", 0);
			
			PlayerPrefs.SetInt("FirstRun", 1);
			PlayerPrefs.SetInt("Raned", 7);

			
			
			PlayerPrefs.SetInt("Fire", 1);

		
		}


        // A missing key reads 0, so the level stays locked until the key equals its number
        // exactly. For example, Level3 must be 3.
        if(PlayerPrefs.GetInt("Level2") == 2){
            
            locknnn2.SetActive(false);
        
        
        }
        
        
        if(PlayerPrefs.GetInt("Level3") == 3){
            
            locknnn3.SetActive(false);
        
        
        }
        
        if(PlayerPrefs.GetInt("Level4") == 4){
            
            locknnn4.SetActive(false);
        
        
        }
        
        if(PlayerPrefs.GetInt("Level5") == 5){
            
            locknnn5.SetActive(false);
        
        
        }


		WindowsEDi.onClick.AddListener(() => {
                mainMeno.SetActive(false);
                WinWindow.SetActive(true);

			});
		
		// NewGame, Setting and Like may be left unassigned because of these checks, while the
		// other buttons must be set or Start throws.
		if(NewGame){

		NewGame.onClick.AddListener(() => {

                // APP chooses which store web page opens.
                if(!APP){
                
                    Application.OpenURL("https://cafebazaar.ir/app/com.asdasd.mb/?l=fa");
                
                }else{
                 
                 
                     Application.OpenURL("https://iranapps.ir/app/com.asdasd.mb");
                 
                 
                 }
	});
	}
	
		// This only opens the level panel and leaves mainMeno active.
		start.onClick.AddListener(() => {
			
			

			LevelSelect.SetActive(true);





		});
		
		// Level 1 is never locked. The scene is not loaded here; its name is stored under AppName
		// and WeaponSel is shown next.
		l1.onClick.AddListener(() => {
			
			
			// Zombie variants append 10 to the name, so Level1 becomes Level110.
			if(!Zombie){
				
				
			PlayerPrefs.SetString("AppName", "Level1");
			}else{
				
				
				PlayerPrefs.SetString("AppName", "Level110");
				
				
			}
			
			WeaponSel.SetActive(true);

			

		});
		l2.onClick.AddListener(() => {

			// A click on a locked level does nothing and gives no feedback.
			if(PlayerPrefs.GetInt("Level2") == 2){
				
				if(!Zombie){
					
					
				PlayerPrefs.SetString("AppName", "Level2");
				}else{
					
					
					PlayerPrefs.SetString("AppName", "Level210");
					
					
				}
				
				WeaponSel.SetActive(true);


			
			
			}

			

		});



		l3.onClick.AddListener(() => {

			if(PlayerPrefs.GetInt("Level3") == 3){
				
				
				if(!Zombie){
					
					
				PlayerPrefs.SetString("AppName", "Level3");
				}else{
					
					
					PlayerPrefs.SetString("AppName", "Level310");
					
					
				}
				
				WeaponSel.SetActive(true);


			}

			

		});




				l4.onClick.AddListener(() => {
					
					if(PlayerPrefs.GetInt("Level4") == 4){
						
						
						if(!Zombie){
							
							
						PlayerPrefs.SetString("AppName", "Level4");
						}else{
							
							
							PlayerPrefs.SetString("AppName", "Level410");
							
							
						}
						
						WeaponSel.SetActive(true);
						
						
					}
					
					
					
				});
				
				
				
				
				
				
				
				l5.onClick.AddListener(() => {
					
					if(PlayerPrefs.GetInt("Level5") == 5){
						
						
						if(!Zombie){
							
							
						PlayerPrefs.SetString("AppName", "Level5");
						}else{
							
							
							PlayerPrefs.SetString("AppName", "Level510");
							
							
						}
						
						
						WeaponSel.SetActive(true);
						
						
					}
					
					
					
				});
				
				

				if(Setting){

		Setting.onClick.AddListener(() => {

			
			// The Setting scene loads in the background and replaces the menu when ready.
			Application.LoadLevelAsync("Setting");
		
		
		
		
		});
				}
		
		
		
		if(Like){
		
		Like.onClick.AddListener(() => {
			

		// With APP false, an ACTION_EDIT intent bound to the store app's package opens the game's
		// details page. Otherwise a web page opens.
		if(!APP){

				AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_EDIT"));
			intentObject.Call<AndroidJavaObject>("setData", uriClass.CallStatic<AndroidJavaObject>("parse", "bazaar://details?id=com.iran.HA"));
			intentObject.Call<AndroidJavaObject>("setPackage", "com.farsitel.bazaar");
			
			// startActivity has to be called on the running Unity activity, which is read from
			// UnityPlayer.currentActivity.
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");  
			
			currentActivity.Call("startActivity", intentObject);
						

		}else{
		
			Application.OpenURL("https://iranapps.ir/app/com.iran.Daesh");
		}
		
		
		});
		
		}
		
		
	}
	
	/// <summary>
	/// Escape, which is also the Android back key, always hides LevelSelect and shows mainMeno,
	/// whatever panel is open.
	/// </summary>
	void Update(){
                if (Input.GetKeyDown (KeyCode.Escape)) 
                {
                        LevelSelect.SetActive(false);
                        mainMeno.SetActive(true);
                }
        }

	
	
	/// <summary>
	/// Disposes each ProcessThread wrapper of the current process and then kills the process, so
	/// the app ends immediately.
	/// </summary>
	public void onBackPressed() {
		
		foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
		{
			thread.Dispose();
			
		}
		Process.GetCurrentProcess().Kill();
		
		
	}

	public void OpenURLGame(string val){


		Application.OpenURL(val);

	}
	
	/// <summary>
	/// Copies the toggle state into Zombie. A change affects only level buttons clicked afterwards.
	/// </summary>
	public void SetZombie(Toggle toggle){
		
		if(toggle.isOn){
			
			Zombie = true;
			
		}else{
			
			Zombie = false;
			
		}
		
		
	}
	
	
}
