/*
 * When something stays in this object's trigger, this starts a two second countdown that ends by
 * loading the GameOver scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/**
 * The Gameover script.
 */
public class Gameover : MonoBehaviour {

	public GameObject aa;
	public AudioClip aaa;
	public GameObject aaaa;
	/// <summary>
	/// A value of -1 means no countdown. Once it is 0 or more, it counts seconds.
	/// </summary>
	public float i = -1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (i != -1) i += Time.deltaTime;
		if (i >= 2) SceneManager.LoadScene ("GameOver");
	}


	/// <summary>
	/// The i == -1 check makes the effects run only on the first trigger frame. Later frames only
	/// let the timer run.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (i == -1) {
			i = 0;
			Destroy(GameObject.Find("BGM"));
			Instantiate(aaaa, this.transform.position, this.transform.rotation);
			AudioSource.PlayClipAtPoint(aaa, new Vector3(0, 2, 0));
			Destroy(aa.GetComponent<Renderer>());
			Destroy(aa.GetComponent<Collider>());
		}
	}
}
