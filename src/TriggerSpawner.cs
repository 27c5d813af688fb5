/*
 * A Player-tagged collider activates target and the next trigger, then this trigger removes itself
 * so it fires only once.
 */
using UnityEngine;

public class TriggerSpawner : MonoBehaviour {

public GameObject target;
public GameObject NextTrigger;

    void OnTriggerEnter(Collider col) {
        if (col.tag == "Player") {
			target.SetActive(true);
			NextTrigger.SetActive(true);
			Destroy(gameObject);
        }
    }

}
