/*
 * Retry reloads the current scene. COntinue returns to the main menu scene and, on a win, first
 * writes 3 to "Level" plus LevelNumToUnlock, which unlocks that level's button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Utility
/// </summary>
public class Utility : MonoBehaviour {
public int LevelNumToUnlock;


public void Retry() {
Application.LoadLevel(Application.loadedLevelName);
}

public void COntinue(bool Winner) {
if (Winner) {
			PlayerPrefs.SetInt("Level"+LevelNumToUnlock.ToString(),3);
			Application.LoadLevel("MainMeRPG");

		} else {
		Application.LoadLevel("MainMeRPG");
		}
	}
}
