/*
 * Paid-car selector. Start hides the lock of each car whose "CarPayed" key holds 3. A click on an
 * owned car stores "CarID" and loads scene LevelName; any other car loads PayedCarLevelName
 * instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarBaye : MonoBehaviour {

    public GameObject[] Lock;
    public string LevelName;
    public string PayedCarLevelName = "ShopPay";
    public AudioClip clip;

    public AudioSource source;



    public void CarSelectClick(int numID)
    {
        // Reads "CarPayed" keys, which are separate from the "Car" keys in Car, although both
        // classes write the same "CarID".
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed" + numID.ToString()) == 3)
        {
            SecPlayerPrefs.SecurePlayerPrefs.SetInt("CarID", numID);
            Application.LoadLevel(LevelName);
        }
       
        else
        {
            Application.LoadLevel(PayedCarLevelName);
        }
    }
    // Use this for initialization
    void Start()
    {
        // Only indexes 9, 12, 13, 14 and 16 are checked, so Lock needs at least 17 entries.
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed9") == 3)
        {
            Lock[9].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed12") == 3)
        {
            Lock[12].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed16") == 3)
        {
            Lock[16].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed13") == 3)
        {
            Lock[13].SetActive(false);
        }
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("CarPayed14") == 3)
        {
            Lock[14].SetActive(false);
        }
        source = GameObject.FindGameObjectWithTag("Error").GetComponent<AudioSource>();
        source.clip = clip;
        SecPlayerPrefs.SecurePlayerPrefs.SetInt("Car0", 3);
    }

}
