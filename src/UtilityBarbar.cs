/*
 * Scene buttons for retry, continue and pause. A win unlocks the next level by writing 3 to the
 * key built from LevelNum plus one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Utility
/// </summary>
public class UtilityBarbar : MonoBehaviour {
public int LevelNumToUnlock;

	public GameObject pauseMen;
public void Retry() {
Application.LoadLevel(Application.loadedLevelName);
}

public void COntinue(bool Winner) {
if (Winner) {
			// E.g. LevelNum 14 writes Level15 = 3, which removes the lock overlay on l3 in the
			// menu.
			PlayerPrefs.SetInt("Level"+(PlayerPrefs.GetInt("LevelNum") +1).ToString(),3);
			Application.LoadLevel("MainMeBarbar");

		} else {
		Application.LoadLevel("MainMeBarbar");
		}
	}
	public void PauseShow() {
		Time.timeScale=0;
		pauseMen.SetActive(true);
	}
}
