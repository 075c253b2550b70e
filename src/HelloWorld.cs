using UnityEngine;

public class HelloWorld : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start logs only this text and changes nothing else.
		Debug.Log("手速无处施展？");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
