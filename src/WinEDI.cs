using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WinEDI : MonoBehaviour {
	/// <summary>
	/// Panel opened from the main menu. Back restores MainMen and hides this panel, and Bay opens
	/// an external download page.
	/// </summary>
	public Button back ,Bay;
	public GameObject MainMen ,WinED;
	// Use this for initialization
	void Start () {


		back.onClick.AddListener (() =>
		{
			MainMen.SetActive(true);
			WinED.SetActive(false);
		});

		Bay.onClick.AddListener (() =>
		{
			Application.OpenURL("http://downloads.example/file/windows-edition.html");
		});
	}

	// Update is called once per frame
	void Update () {
	
	}

}
