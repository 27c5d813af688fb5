/*
 * Reads the LevelNum preference written by the level-select menu and activates the matching level
 * and bar objects. A value outside 13 to 16 activates nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {
	public GameObject Level13 , Bar13 , Level14 , Bar14 , Level15 , Bar15 , Level16 , Bar16;

	void Start() {
		if (PlayerPrefs.GetInt("LevelNum") == 13) {
			Level13.SetActive(true);
			Bar13.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNum") == 14) {
			Level14.SetActive(true);
			Bar14.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNum") == 15) {
			Level15.SetActive(true);
			Bar15.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNum") == 16) {
			Level16.SetActive(true);
			Bar16.SetActive(true);
		}
	
	}

	}
