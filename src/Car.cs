/*
 * Car selection panel. Start hides the lock overlay of each car whose "Car"+index key holds 3, and
 * shows the stored "AllScore" total. CarSelectClick picks an unlocked car: it stores "CarID" and
 * swaps this panel for LevelName. For a locked car it tries a purchase at the price set by the
 * last SetVal call. CarSelectClickBay only picks cars that are already unlocked. Escape returns to
 * MainMenuOBJ.
 */
using UnityEngine;
using UnityEngine.UI;
public class Car : MonoBehaviour
{
    /// <summary>
    /// Lock overlays, indexed directly by car number, so every button's numID must fall inside this
    /// array.
    /// </summary>
    public GameObject[] Lock;
    int TotalScore = 0;
    public Text ScoreTXT;
    public GameObject LevelName;
    /// <summary>
    /// Price for the next purchase. It stays 0 until SetVal runs, and a price of 0 passes the score
    /// check for any total.
    /// </summary>
    private int Val;
    public AudioClip clip;
    public AudioSource source;
    public GameObject MainMenuOBJ;
    public GameObject Mony;
    /// <summary>
    /// Call this before CarSelectClick for the same car, because that method reads only the last
    /// value stored here.
    /// </summary>
    public void SetVal(int valu)
    {
        Val = valu;
    }
    public void CarSelectClick(int numID)
    {
        // Car 0 skips both the ownership check and the price check, so it is always selectable.
        if (numID != 0)
        {
            if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car" + numID.ToString()) == 3)
            {
                SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", numID);
                gameObject.SetActive(false);
                LevelName.SetActive(true);
            }
            else
            {
                // Example: TotalScore 1000 and Val 400 store 600 as "AllScore", mark the car with
                // 3 and hide its lock. The car is not selected until it is clicked again.
                if (TotalScore >= Val)
                {

                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("AllScore", TotalScore - Val);
                    SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car" + numID.ToString(), 3);
                    Lock[numID].SetActive(false);
                    TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
                    ScoreTXT.text = TotalScore.ToString();
                    Lock[numID].SetActive(false);
                }
                else
                {
                    source.Play();
                    Mony.SetActive(true);
                }
            }
        }
        else
        {
            SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", numID);
            gameObject.SetActive(false);
            LevelName.SetActive(true);
        }
    }
    public void CarSelectClickBay(int numID)
    {
        // Unlike CarSelectClick, this never buys a locked car; it only shows the Mony panel.
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car" + numID.ToString()) == 3)
        {
            SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", numID);
            gameObject.SetActive(false);
            LevelName.SetActive(true);
        }
        else
        {
            Mony.SetActive(true);
        }

    }
    // Use this for initialization
    void Start()
    {
    
   
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car0") == 3)
        {
            Lock[0].SetActive(false);
        }

        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car1") == 3)
        {
            Lock[1].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car2") == 3)
        {
            Lock[2].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car3") == 3)
        {
            Lock[3].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car4") == 3)
        {
            Lock[4].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car5") == 3)
        {
            Lock[5].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car6") == 3)
        {
            Lock[6].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car7") == 3)
        {
            Lock[7].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car8") == 3)
        {
            Lock[8].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car10") == 3)
        {
            Lock[10].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("Car11") == 3)
        {
            Lock[11].SetActive(false);
        }
        TotalScore = SecPlayerPrefs.SecurePlayerPrefs.GetInt("AllScore");
        ScoreTXT.text = TotalScore.ToString();
        // An AudioSource on an object tagged "Error" replaces the one set in the inspector. If no
        // such object exists, the inspector value is kept.
        if (GameObject.FindGameObjectWithTag("Error"))
        {
            source = GameObject.FindGameObjectWithTag("Error").GetComponent<AudioSource>();
        }
        source.clip = clip;
        // This write comes after the lock checks above, so it affects Lock[0] only on a later
        // Start.
        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car0", 3);
    }

    // Update is called once per frame




    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MainMenuOBJ.SetActive(true);
            gameObject.SetActive(false);
        }
    }



}
