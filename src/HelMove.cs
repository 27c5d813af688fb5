using UnityEngine;
using UnityEngine.UI;

public class HelMove : MonoBehaviour {

	public float xx;
	public float yy;
	public float zz;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Speeds are in units per second along the object's local axes.
		gameObject.transform.Translate(new Vector3(xx * Time.deltaTime,yy * Time.deltaTime,zz * Time.deltaTime));

	}
}
