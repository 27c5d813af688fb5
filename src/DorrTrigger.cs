/*
 * Clicking Open cross-fades this object's Animator into the MainDor state.
 */
using UnityEngine;
using UnityEngine.UI;

public class DorrTrigger : MonoBehaviour {
	
	public Button Open;
	
	void Start()
	{
		
		Open.onClick.AddListener(() => {
			
		GetComponent<Animator>().CrossFade("MainDor", 1.0f);
		
		





		});
		
	}
	
	
}
