/*
 * Shop screen for cars 0 to 12. Start hides each lock whose "Car" key holds 3, loads "AllScore"
 * into TotalScore and attaches one handler per button. A handler either selects an owned car by
 * storing "CarID" and loading scene LevelName, or buys the car with the shared score at its v
 * price. Update redraws the score every frame and adds 300 in memory when E is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSe : MonoBehaviour
{
    /// <summary>
    /// Lock overlay for car 0. l1 to l12 follow the same numbering, and each is hidden once its
    /// "Car" key holds 3.
    /// </summary>
    public GameObject l0;
    public GameObject l1;
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;
    public GameObject l5;
    public GameObject l6;
    public GameObject l7;
    public GameObject l8;
    public GameObject l9;
    public GameObject l10;
    public GameObject l11;
    public GameObject l12;
    /// <summary>
    /// Button for car 0. c1 to c12 map to cars 1 to 12, and each gets its handler in Start.
    /// </summary>
    public Button c0;

    public Button c1;
    public Button c2;
    public Button c3;
    public Button c4;
    public Button c5;
    public Button c6;
    public Button c7;
    public Button c8;
    public Button c9;
    public Button c10;
    public Button c11;
    public Button c12;
    /// <summary>
    /// In-memory score shared by all thirteen handlers and by Update. It is read from "AllScore"
    /// once in Start and again after each purchase.
    /// </summary>
    int TotalScore = 0;
    // cost of item
    public int v0;
    /// <summary>
    /// Prices in the same numbering as the buttons and locks; v1 is the price of car 1.
    /// </summary>
    public int v1;
    public int v2;
    public int v3;
    public int v4;
    public int v5;
    public int v6;
    public int v7;
    public int v8;
    public int v9;
    public int v10;
    public int v11;
    public int v12;
    public Text ScoreTXT;
    public string LevelName;
    // Use this for initialization
    void Start()
    {
        // Any exception below, such as one from an unassigned reference, is swallowed. Every step
        // after it is skipped, so later locks, the score text and later handlers stay unset.
        try
        {
            // This class never writes "Car0" itself. Car 0 counts as owned only if another panel,
            // or a purchase here, stored 3.
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car0") == 3)
            {
                l0.SetActive(false);
            }

            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car1") == 3)
            {
                l1.SetActive(false);
            }

            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car2") == 3)
            {
                l2.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car3") == 3)
            {
                l3.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car4") == 3)
            {
                l4.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car5") == 3)
            {
                l5.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car6") == 3)
            {
                l6.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car7") == 3)
            {
                l7.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car8") == 3)
            {
                l8.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car9") == 3)
            {
                l9.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car10") == 3)
            {
                l10.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car11") == 3)
            {
                l11.SetActive(false);
            }
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car12") == 3)
            {
                l12.SetActive(false);
            }
            // Loaded before the handlers are attached, so the first click on any button already
            // compares against the stored total.
            TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
            ScoreTXT.text = TotalScore.ToString();
            // Every handler follows one pattern. An owned car (key holds 3) is stored as "CarID"
            // and LevelName is loaded. Otherwise, with enough score, the price is deducted and
            // stored, the car is marked 3, its lock hidden, a sound played and the text updated.
            // With too little score nothing happens. Example: TotalScore 500 and v0 200 store 300,
            // and a second click on c0 loads the level.
            c0.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car0") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 0);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v0)
                    {
                        // The new total is stored first and then read back into TotalScore, so the
                        // field matches the stored value.
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v0);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car0", 3);
                        l0.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        // Requires an AudioSource on this same GameObject, looked up on every
                        // purchase. The purchase is already stored by the time this runs.
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            });
            // Same pattern with key "Car1", price v1 and lock l1. Buying does not select the car;
            // the next click does.
            c1.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car1") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 1);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    // Example: TotalScore 150 and v1 150 pass, because the check is >=, and leave
                    // 0 stored.
                    if (TotalScore >= v1)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v1);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car1", 3);
                        l1.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
                );
            // Same pattern for car 2.
            c2.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car2") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 2);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    // Example: TotalScore 90 and v2 100 fail, so nothing is stored, played or
                    // shown.
                    if (TotalScore >= v2)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v2);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car2", 3);
                        l2.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 3. The key string, the CarID value and the lock must all use the same number as
            // the button.
            c3.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car3") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 3);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v3)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v3);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car3", 3);
                        l3.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 4. The handler reads v4 at click time, not when it is attached.
            c4.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car4") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 4);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v4)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v4);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car4", 3);
                        l4.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 5. Because handlers read the fields when clicked, changing v5 while running
            // affects the next click.
            c5.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car5") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 5);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v5)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v5);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car5", 3);
                        l5.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 6, same steps as above.
            c6.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car6") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 6);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v6)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v6);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car6", 3);
                        l6.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 7, same steps as above.
            c7.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car7") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 7);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v7)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v7);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car7", 3);
                        l7.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 8, same steps as above.
            c8.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car8") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 8);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v8)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v8);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car8", 3);
                        l8.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 9. Unlike Car, this screen checks and sells index 9 through the "Car" keys.
            c9.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car9") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 9);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v9)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v9);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car9", 3);
                        l9.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 10, same steps as above.
            c10.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car10") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 10);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v10)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v10);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car10", 3);
                        l10.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Car 11, same steps as above.
            c11.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car11") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 11);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v11)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v11);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car11", 3);
                        l11.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
            // Last handler. Indexes stop at 12, matching the thirteen fields in each group.
            c12.onClick.AddListener(() =>
            {
                if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car12") == 3)
                {
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", 12);
                    Application.LoadLevel(LevelName);
                }
                else
                {
                    if (TotalScore >= v12)
                    {
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - v12);
                        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car12", 3);
                        l12.SetActive(false);
                        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                        GetComponent<AudioSource>().Play();
                        ScoreTXT.text = TotalScore.ToString();
                    }

                }
            }
            );
        }
        catch { }
    }

    // Update is called once per frame
    void Update()
    {
        // E adds 300 to TotalScore in memory only. A later purchase stores TotalScore minus the
        // price, and that stored value then includes the extra. Example: 500 plus 300, then buying
        // at 200, stores 600.
        if (Input.GetKeyDown(KeyCode.E))
        {
            TotalScore = TotalScore + 300;
        }
        // Rewritten every frame, so the text always mirrors TotalScore, including after E.
        ScoreTXT.text = TotalScore.ToString();
    }
}
