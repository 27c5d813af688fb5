/*
 * Level selection panel that mirrors Car. Start hides the lock of each level whose "Level"+index
 * key holds 3 and shows "AllScore". CarSelectClick picks an unlocked level: it stores its number
 * under "LevelName" and the LevelName field under "LevelTXT", then swaps this panel for
 * UpgradeMen. A locked level is bought at the price from the last SetVal call. SetLevelName sets
 * the text that the next pick stores.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour {
    /// <summary>
    /// Indexed directly by level number. Start reads indexes 0 to 14, so at least 15 entries are
    /// needed.
    /// </summary>
    public GameObject[] Lock;
    int TotalScore = 0;
    public Text ScoreTXT;
    public string LevelName;
    /// <summary>
    /// Price for the next purchase, set by SetVal. It is 0 until then, which lets any total pass.
    /// </summary>
    private int Val;
    public AudioClip clip;
    public AudioSource source;
    public GameObject Mony;


    public GameObject UpgradeMen;

    public void SetVal(int valu)
    {
        Val = valu;
    }
    public void CarSelectClick(int numID)
    {
     

        // Level 0 is always selectable without any checks.
        if (numID != 0)
        {
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level" + numID.ToString()) == 3)
            {
                SecPlayerPrefs.SecurePlayerPrefs.SetInt("LevelName", numID);
                SecPlayerPrefs.SecurePlayerPrefs.SetString("LevelTXT", LevelName);
                UpgradeMen.SetActive(true);
                gameObject.SetActive(false);
            }
            else
            {
                // Example: TotalScore 700 and Val 250 store 450 and mark the level with 3. The
                // level is picked only on a later click.
                if (TotalScore >= Val)
                {

                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - Val);
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("Level" + numID.ToString(), 3);
                    Lock[numID].SetActive(false);
                    TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                    ScoreTXT.text = TotalScore.ToString();
                    Lock[numID].SetActive(false);
                }
                else
                {
                    // source is the AudioSource found in Start through the "Error" tag, so this
                    // plays clip.
                    source.Play();
                   Mony.SetActive(true);
                }


            }
        }
        else
        {
            SecPlayerPrefs.SecurePlayerPrefs.SetInt("LevelName", numID);
            SecPlayerPrefs.SecurePlayerPrefs.SetString("LevelTXT", LevelName);
            UpgradeMen.SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Use this for initialization
    void Start () {
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level0") == 3)
        {
            Lock[0].SetActive(false);
        }

        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level1") == 3)
        {
            Lock[1].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level2") == 3)
        {
            Lock[2].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level3") == 3)
        {
            Lock[3].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level4") == 3)
        {
            Lock[4].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level5") == 3)
        {
            Lock[5].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level6") == 3)
        {
            Lock[6].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level7") == 3)
        {
            Lock[7].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level8") == 3)
        {
            Lock[8].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level9") == 3)
        {
            Lock[9].SetActive(false);
        }if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level10") == 3)
        {
            Lock[10].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level11") == 3)
        {
            Lock[11].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level12") == 3)
        {
            Lock[12].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level13") == 3)
        {
        Lock[13].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Level14") == 3)
        {
            Lock[14].SetActive(false);
        }
         TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
        ScoreTXT.text = TotalScore.ToString();
        // Start requires an object tagged "Error" that carries an AudioSource, since the result is
        // used without a check.
        source = GameObject.FindGameObjectWithTag("Error").GetComponent<AudioSource>();

        source.clip = clip;

        // This write comes after the lock checks, so it affects Lock[0] only on a later Start.
        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Level0", 3);
    }

	// Update is called once per frame
	void Update () {
        // E adds 300 to the displayed local count and clears every stored value through DeleteAll.
        // It then stores the read-back "AllScore" plus 700, so the display and the stored total
        // can differ until Start reloads them.
        if (Input.GetKeyDown(KeyCode.E))
        {
            TotalScore = TotalScore + 300;
            SecPlayerPrefs.SecurePlayerPrefs.DeleteAll();
            SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore") + 700);
        }
        ScoreTXT.text = TotalScore.ToString();
    }

  /// <summary>
  /// Call this before CarSelectClick so that "LevelTXT" receives this name; the name is also stored
  /// under "LevelN" immediately.
  /// </summary>
  public void SetLevelName(string val)
    {
        SecPlayerPrefs.SecurePlayerPrefs.SetString("LevelN", val);
        LevelName = val;
    }
}
