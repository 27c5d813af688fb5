/*
 * Each instance raises the manager's AddKid count once as it starts, then destroys itself after
 * seven seconds.
 */
using UnityEngine;
using System.Collections;

public class SestroyKamn : MonoBehaviour {
			
	IEnumerator Start(){

		GameObject.FindGameObjectWithTag("Manager").GetComponent<GozarGahMnager>().AddKid();
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}
}
