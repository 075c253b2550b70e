using UnityEngine;

/**
 * Scripts for cameras.
 */
public class Camera : MonoBehaviour {

	// Offset between camera and player.
	private float x, z;

	public GameObject player;
	public GameObject bgm;
	public AudioClip buttonDown;

	// Use this for initialization
	void Start () {

		// Close the audio listener, until the game starts.
		if(PlayerPrefs.GetInt("Sound") == 1) Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());

		// initialize the value of offset.
		x = this.transform.position.x - player.transform.position.x;
		// The offset is taken once at start. Only x and z follow the player; the camera's height
		// is never changed here.
		z = this.transform.position.z - player.transform.position.z;

		// Playing a sound at point.
		AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 2, 5));

		// Drop the extra background music object when asked to.
		if (PlayerPrefs.GetInt("BGM") == 1) Destroy(bgm);
		// Clearing the flag means only the scene load right after a menu button drops the extra
		// music object.
		PlayerPrefs.SetInt("BGM", 0);
	}
	
	// Update is called once per frame.
	void Update () {
		// Following stops once the player's collider is gone, as Gameover removes it on a hit. The
		// camera then stays where it last was.
		if (player.GetComponent<Collider>() != null) {

			// Offset 
			this.transform.position = new Vector3(player.transform.position.x + x, this.transform.position.y, player.transform.position.z + z);

		}
	}
}
