/*
 * Keeps two counters that other scripts raise. Every three seconds it refreshes the score labels,
 * then shows the fail or success menu and hides Contro once a threshold is crossed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GozarGahMnager: MonoBehaviour {
	public int Kidddd;
	public int Kikeddd;
	public int Need;
	public int FailNeed;
	public int NeedAz;

	public GameObject FailMenue , SuccesMenue , PauseMennn , Contro;
	public Text ScorePlus,ScoreEEE;
	public void AddKid  () {

		Kidddd++;
	}
	public void DEnKid () {
		Kikeddd++;
	}
	IEnumerator Start () {
		ScorePlus.text=Kidddd.ToString()+"/"+NeedAz.ToString();
		ScoreEEE.text=Kikeddd.ToString();
		yield return new WaitForSeconds (3);
		// The level fails when DEnKid hits outrun AddKid hits by more than FailNeed, e.g. 5 - 1 =
		// 4 > 3. Both menus can open in the same pass.
		if (Kikeddd - Kidddd >FailNeed) {
			FailMenue.SetActive(true);
			Contro.SetActive(false);
		}
		if (Kidddd >= Need) {
			SuccesMenue.SetActive(true);
			Contro.SetActive(false);
		}
		// The coroutine restarts itself, so the labels and checks repeat every three scaled
		// seconds. Setting timeScale to 0 on pause stalls them.
		StartCoroutine (Start ());
	}

	void Update() {
	
		if (CFInput.GetButtonDown("Pause")||Input.GetKeyDown (KeyCode.Escape)) {
			PauseMennn.SetActive(true);
			Time.timeScale=0;
		}
	}
}
