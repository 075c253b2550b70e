using UnityEngine;

public class DifficultyData : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps the object alive across scene loads, so the difficulty stored in its position
		// reaches the game scene.
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
