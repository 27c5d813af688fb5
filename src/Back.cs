/*
 * Clicking back hides L and shows M.
 */
using UnityEngine;
using UnityEngine.UI;

public class Back : MonoBehaviour {
	
	public GameObject L;
	public GameObject M;
	
	public Button back;
	
	void Start()
	{

		back.onClick.AddListener(() => {



			L.SetActive(false);
			M.SetActive(true);




		});
		
	}
	
	
}
