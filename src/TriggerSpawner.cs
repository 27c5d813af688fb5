using UnityEngine;

public class TriggerSpawner : MonoBehaviour {

public GameObject target;
public GameObject NextTrigger;

    void OnTriggerEnter(Collider col0) {
        // Only the player fires this trigger. It destroys itself so it fires once, and NextTrigger
        // arms the next stage.
        if (col0.tag == "Player") {
			target.SetActive(true);
			NextTrigger.SetActive(true);
			Destroy(gameObject);
        }
    }

}
