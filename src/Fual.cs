/*
 * Pickup: when any 2D collider enters its trigger, it calls SetFual(101) on ManagerOBJ's
 * GameController and then destroys its own GameObject.
 */
using UnityEngine;

public class Fual : MonoBehaviour {
    public GameObject ManagerOBJ;

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D col) {
        ManagerOBJ.GetComponent<GameController>().SetFual(101);
        Destroy(this.gameObject);
    }
}
