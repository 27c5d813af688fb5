/*
 * Any collider entering this trigger raises the manager's DEnKid count, and the object that
 * entered is destroyed.
 */
using UnityEngine;

public class FinishPlaceCollider : MonoBehaviour {
	 void OnTriggerEnter (Collider other) {
		print ("nnn");
		GameObject.FindGameObjectWithTag("Manager").GetComponent<GozarGahMnager>().DEnKid ();
		Destroy (other.gameObject);
	}
}
