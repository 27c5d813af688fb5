/*
 * Shows the saved total score and lets the player spend it to buy any of eight level slots, or
 * choose a slot already bought. Each slot index i pairs an object l_i, a button c_i, a price v_i
 * and a saved key "Level"+i, where a stored value of 3 marks the slot as bought. Start hides the
 * objects of bought slots, reads "AllScore" into TotalScore and wires one click listener per
 * button. The listeners and Update share TotalScore, and the listeners keep it in step with the
 * saved "AllScore" after each purchase.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelect : MonoBehaviour {
	public GameObject l0 ;
	public GameObject l1 ;
	public GameObject l2 ;
	public GameObject l3 ;
	public GameObject l4 ;
	public GameObject l5 ;
	public GameObject l6 ;
	public GameObject l7 ;
	public Button c0 ;
	public Button c1 ;
	public Button c2 ;
	public Button c3 ;
	public Button c4 ;
	public Button c5 ;
	public Button c6 ;
	public Button c7 ;
	/// <summary>
	/// In-memory copy of the saved "AllScore"; Update rewrites the score text from it every frame,
	/// so any change to it shows on the next frame.
	/// </summary>
	int TotalScore;
	/// <summary>
	/// Prices set in the Inspector; buying slot i needs TotalScore &gt;= v_i, so a price of 0 lets
	/// that slot be bought at any score.
	/// </summary>
	public int v0;
	public int v1;
	public int v2;
	public int v3;
	public int v4;
	public int v5;
	public int v6;
	public int v7;
	public Text ScoreTXT ;
	// Use this for initialization
	void Start () 
	{
		// A slot whose saved value is 3 has its object hidden; any other value, including an unset
		// key, leaves the object shown.
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level0") == 3) 
		{
			l0.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level1") == 3) 
		{
			l1.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level2") == 3) 
		{
			l2.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level3") == 3) 
		{
			l3.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level4") == 3) 
		{
			l4.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level5") == 3) 
		{
			l5.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level6") == 3) 
		{
			l6.SetActive(false);
		}
		if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level7") == 3) 
		{
			l7.SetActive(false);
		}
		TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
		ScoreTXT.text = TotalScore.ToString ();
// Slot 0 click: if already bought, saves 0 as "LevelID" and reloads the "LevelSelect" scene;
// otherwise, if affordable, the price is spent. Example: TotalScore 500 and v0 200 saves AllScore
// 300, marks Level0 as 3, hides l0, plays the sound and shows 300. If TotalScore is below v0,
// nothing happens.
c0.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level0") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 0);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v0) 
			{
				// The reduced score is saved first, and TotalScore is reread from storage
				// afterwards, so the cached value matches what was written.
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v0);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level0", 3);
				l0.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				// Needs an AudioSource on this same GameObject.
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow as slot 0, using index 1, price v1 and object l1.
c1.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level1") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 1);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v1) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v1);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level1", 3);
				l1.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 2 with v2 and l2.
c2.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level2") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 2);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v2) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v2);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level2", 3);
				l2.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 3 with v3 and l3.
c3.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level3") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 3);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v3);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level3", 3);
				l3.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 4 with v4 and l4.
c4.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level4") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 4);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v4) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v4);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level4", 3);
				l4.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 5 with v5 and l5.
c5.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level5") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 5);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v5) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v5);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level5", 3);
				l5.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 6 with v6 and l6.
c6.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level6") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 6);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v6) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v6);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level6", 3);
				l6.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
// Same flow for slot 7 with v7 and l7.
c7.onClick.AddListener(() => { 
			if (SecPlayerPrefs.SecurePlayerPrefs.GetInt ("Level7") == 3) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("LevelID", 7);
				Application.LoadLevel ("LevelSelect");
			} 
			else if (TotalScore >= v7) 
			{
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("AllScore", TotalScore - v7);
				SecPlayerPrefs.SecurePlayerPrefs.SetInt ("Level7", 3);
				l7.SetActive (false);
				TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore");
				GetComponent<AudioSource>().Play ();
				ScoreTXT.text = TotalScore.ToString ();
			}
		});
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The E key raises only the in-memory TotalScore by 300; the amount is saved only when a
		// later purchase writes TotalScore minus the price. Example: 100, then E gives 400, and
		// buying a 250 slot saves 150.
		if (Input.GetKeyDown (KeyCode.E)) 
		{
			TotalScore = TotalScore+300;
		}
		// Refreshed every frame so the text follows changes made by the listeners or by the key.
		ScoreTXT.text = TotalScore.ToString ();
	}
}
