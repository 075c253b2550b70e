using UnityEngine;

public class AvoidBug : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Wraps the object back 200 units once x reaches 100, so x = 100 lands at -100.
		if (transform.position.x >= 100) transform.position-=new Vector3(200,0,0);
	}
}
