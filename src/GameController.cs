using UnityEngine;

/// <summary>
/// The race's manager on ManagerOBJ. Fual sets the fuel when a pickup is taken, and Finish shows the
/// points earned in the race.
/// </summary>
public class GameController : MonoBehaviour {
    public int Fual;
    public int Score;

    public void SetFual(int val)
    {
        Fual = val;
    }

    public int GetScore()
    {
        return Score;
    }
}
