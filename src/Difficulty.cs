using UnityEngine;
using UnityEngine.SceneManagement;

/**
 * Script for setting the difficulty.
 */
public class Difficulty : MonoBehaviour {

	// GUI Draw
	public Rect button1_1, button1_2, button1_3, button1_4, button1_5, button1_6;

	// Style
	public GUIStyle button;

	// Difficulty Data
	public GameObject difficultyData;

	// Difficulty Data actually
	public float y;

	// New Game
	public bool newGame;

	// Languages
	public string string1, string2, string3, string4, string5, string6;
	/// <summary>
	/// 0 selects English; any other value selects Chinese.
	/// </summary>
	public int language;

	// Sound
	public AudioClip buttonDown;

	// Use this for initialization
	void Start () {

		// Mute Audio Listener, until it starts.
		if(PlayerPrefs.GetInt("Sound") == 1) Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());

		// Language
		language = PlayerPrefs.GetInt("Language");
		// Sound
		AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 0, 0));
		if (language == 0) {
			// English
			string1 = "Easy";
			string2 = "Normal";
			string3 = "Hard";
			string4 = "Tartarean";
			string5 = "Impossible";
			string6 = "Main Menu";
		} else {
			// Mandarin
			string1 = "简单";
			string2 = "普通";
			string3 = "困难";
			string4 = "地狱";
			string5 = "不可能";
			string6 = "主菜单";
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Well, we need this fontsize.
		button.fontSize = Screen.height / 23;

	}

	// OnGUI function
	void OnGUI () {

		// Is this... "Make this function even longer"?
		button1_1.x = Screen.width / 3;
		// Integer division truncates the positions. Rows start at 2, 5, 8, 11, 14 and 17
		// twenty-firsts of the height, each 2/21 tall, with a 1/21 gap between them.
		button1_1.y = Screen.height * 2 / 21;
		button1_1.width = Screen.width / 3;
		button1_1.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_1, string1, button)) {
			newGame = true;
			// Levels 1 to 5 are carried into the game as the y position of difficultyData.
			y = 1;
		}
		button1_2.x = Screen.width / 3;
		button1_2.y = Screen.height * 5 / 21;
		button1_2.width = Screen.width / 3;
		button1_2.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_2, string2, button)) {
			newGame = true;
			y = 2;
		}
		button1_3.x = Screen.width / 3;
		button1_3.y = Screen.height * 8 / 21;
		button1_3.width = Screen.width / 3;
		button1_3.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_3, string3, button)) {
			newGame = true;
			y = 3;
		}
		button1_4.x = Screen.width / 3;
		button1_4.y = Screen.height * 11 / 21;
		button1_4.width = Screen.width / 3;
		button1_4.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_4, string4, button)) {
			newGame = true;
			y = 4;
		}
		button1_5.x = Screen.width / 3;
		// 2/3 equals 14/21, which keeps this row on the same spacing as the others.
		button1_5.y = Screen.height * 2 / 3;
		button1_5.width = Screen.width / 3;
		button1_5.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_5, string5, button)) {
			newGame = true;
			y = 5;
		}
		button1_6.x = Screen.width / 3;
		button1_6.y = Screen.height * 17 / 21;
		button1_6.width = Screen.width / 3;
		button1_6.height = Screen.height * 2 / 21;
		if (GUI.Button (button1_6, string6, button)) {
			// Both flags are written before the load so the next scene can read them in its Start.
			PlayerPrefs.SetInt("I", 1);
			PlayerPrefs.SetInt("BGM", 1);

			// Load the main menu.
			SceneManager.LoadScene("Menu");
		}

		// The "difficultyData" transform is '(0, y, 0)'
		difficultyData.transform.position = new Vector3(0, y, 0);

		// Does it... start?
		if (newGame) {

			// Destroy the last difficulty data.
			Destroy(GameObject.Find("UVFlow_"));

			// With BGM set to 1, the game scene's Camera destroys its own music object on start.
			PlayerPrefs.SetInt("BGM", 1);

			// Excited again, start!
			SceneManager.LoadScene("NimbleBall");
		}
	}
}
