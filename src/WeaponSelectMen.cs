/*
 * Hides lock overlays for weapons whose WW1 or WW2 flag is 3. On selection it stores the chosen id
 * as Player and loads the scene named by the AppName preference.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Weapon selection utility
/// </summary>
public class WeaponSelectMen : MonoBehaviour {
public GameObject Loadinnn ,lockWW1 , lockWW2;
void Start() {
if (PlayerPrefs.GetInt("WW1") == 3) {
lockWW1.SetActive(false);
}
if (PlayerPrefs.GetInt("WW2") == 3) {
lockWW2.SetActive(false);
}
}
public void SelectWeapon(int id) {

	// Id 0 needs no unlock, ids 1 and 2 need their flag, and any other id does nothing.
	if (id == 0) {
			Loadinnn.SetActive(true);
			PlayerPrefs.SetInt("Player",0);
			Application.LoadLevelAsync(PlayerPrefs.GetString("AppName"));


		}
		if (id == 1 && PlayerPrefs.GetInt("WW1") == 3) {
			Loadinnn.SetActive(true);
			PlayerPrefs.SetInt("Player",1);
			print(PlayerPrefs.GetString("AppName"));
			Application.LoadLevelAsync(PlayerPrefs.GetString("AppName"));
		}
		if (id == 2 && PlayerPrefs.GetInt("WW2") == 3) {
			Loadinnn.SetActive(true);
			PlayerPrefs.SetInt("Player",2);
			print(PlayerPrefs.GetString("AppName"));
			Application.LoadLevelAsync(PlayerPrefs.GetString("AppName"));
		}

}

}
