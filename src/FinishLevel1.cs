/*
 * When a collider tagged Player enters this trigger, the level finishes. It shows Finish___Fire at
 * once if assigned. After FinishTimecounter seconds it shows FMen, destroys Con and saves
 * LevelNumotUnlock under the LevelNameto key. Seven seconds later it loads MainMen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using Parse;
using UnityEngine.UI;
using System.Collections.Generic;

public class FinishLevel1 : MonoBehaviour {
	
	public GameObject FMen;
	public GameObject Con;
	public GameObject Finish___Fire;
	public int LevelNumotUnlock;
	public string LevelNameto;
	public float FinishTimecounter = 30f;
	
	
	void OnTriggerEnter (Collider col){

        if (col.tag == "Player"){

            // Each Player entry starts its own coroutine, so a second entry runs the whole
            // sequence again.
            StartCoroutine(finishGame());
            
            if(Finish___Fire){   
                
                Finish___Fire.SetActive(true);
            
            }
		
		}
	
	}
	
	
	void LoadLevelll(){


		Application.LoadLevel("MainMen");

	}

	

	IEnumerator finishGame() {


  	 	yield return new WaitForSeconds(FinishTimecounter);
	 
		FMen.SetActive(true);
		
		Destroy(Con);
		
		Invoke("LoadLevelll", 7f);
		
		// This runs before the scene change, because Invoke only schedules LoadLevelll.
		PlayerPrefs.SetInt(LevelNameto, LevelNumotUnlock);

	}
	
}
