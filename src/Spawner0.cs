/*
 * Spawns enemy prefabs at four points, using a mode chosen by the Enemy preference. It destroys
 * its own object after FinishTime, which also stops its running coroutines.
 */
using UnityEngine;
using System.Collections;

public class Spawner0 : MonoBehaviour {
	public Transform p0,p1,p2,p3;
	public GameObject enemyStand, enemySeat , EnemyCover , enemyTerrorism;

	public float insTime , FinishTime;

	void Start() {

		// Mode 3 forces a three-second gap and spawns a single three-enemy wave. Enemy values
		// other than 3 and 7 spawn nothing.
		if (PlayerPrefs.GetInt("Enemy")==3) {
			insTime = 3;
			StartCoroutine (Spawn3 ());
		}
		if (PlayerPrefs.GetInt("Enemy")==7) {


			StartCoroutine (Spawn ());

		}
		StartCoroutine (DesFinn());
	}

	IEnumerator Spawn3() {

		Instantiate(enemyStand,p0.position, p0.rotation);
		yield return new WaitForSeconds(insTime);
		Instantiate(enemySeat,p1.position, p1.rotation);
		yield return new WaitForSeconds(insTime);
		Instantiate(EnemyCover,p2.position, p2.rotation);
		yield return new WaitForSeconds(insTime);
		
	}

	IEnumerator Spawn () {


		// A four-enemy wave starts only while fewer than five Enemy-tagged objects exist. Once
		// that cap is reached, the chain stops and is not started again.
		if (GameObject.FindGameObjectsWithTag ("Enemy").Length < 5) {

			Instantiate (enemyStand, p0.position, p0.rotation);
			yield return new WaitForSeconds (insTime);
			Instantiate (enemySeat, p1.position, p1.rotation);
			yield return new WaitForSeconds (insTime);
			Instantiate (EnemyCover, p2.position, p2.rotation);
			yield return new WaitForSeconds (insTime);
			Instantiate (enemyTerrorism, p3.position, p3.rotation);
			yield return new WaitForSeconds (insTime);
			StartCoroutine (Spawn ());
		}
	}

	IEnumerator DesFinn() {
	
		yield return new WaitForSeconds(FinishTime);
		Destroy(gameObject);	
	}
}
