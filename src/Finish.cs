/*
 * End-of-run screen. Start shows the score from the GameController on ManagerOBJ. It wires con to
 * load LevelName and retry to reload the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class Finish : MonoBehaviour {
    public Button con;
    public Button retry;
    public Text scoreEarned;
    public Text dis;
    public GameObject ManagerOBJ;
    public string LevelName = "LevelSelect";

    public Text PreRecord;
    public string LN;
    void Start()
    {
        scoreEarned.text = ManagerOBJ.GetComponent<GameController>().GetScore().ToString();
        con.onClick.AddListener(() =>
        {
            // Time scale is reset to 1 before either load, so the next scene runs at normal speed.
            Time.timeScale = 1;
            
            Application.LoadLevel(LevelName);
        }
        );
        retry.onClick.AddListener(() =>
        {
            Time.timeScale = 1;
            Application.LoadLevel(Application.loadedLevelName);
        }
          );

    }
    // Update is called once per frame
    void Update() { }
}
