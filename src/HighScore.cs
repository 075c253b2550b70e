/*
 * Shows the saved best score for each of the five difficulties, plus a button back to the main
 * menu. Start reads the scores, the language and the labels once. Update sizes the fonts from the
 * screen height, and OnGUI lays out six rows in the middle third of the screen every GUI pass.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/**
 * Script for High Score Data.
 */
public class HighScore : MonoBehaviour {

	// GUI Draw
	public Rect button4_1, button4_2, button4_3, button4_4, button4_5, button4_6;

	// Style
	public GUIStyle button, score;

	// High Scores
	public float highScore1, highScore2, highScore3, highScore4, highScore5;

	// Languages
	public string string1, string2, string3, string4, string5, string6;
	public int language;

	// Sound
	public AudioClip buttonDown;

	// Use this for initialization
	void Start () {
		// Mute Audio Listener, until you need to hear it.
		if(PlayerPrefs.GetInt("Sound") == 1) Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());

		// Get High Score Values
		highScore1 = PlayerPrefs.GetFloat("Easy");
		// Each score is keyed by the English difficulty name. A key that was never saved reads as
		// 0.
		highScore2 = PlayerPrefs.GetFloat("Normal");
		highScore3 = PlayerPrefs.GetFloat("Hard");
		highScore4 = PlayerPrefs.GetFloat("Tartarean");
		highScore5 = PlayerPrefs.GetFloat("Impossible");
		// Language
		language = PlayerPrefs.GetInt("Language");
		// Sound
		AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 0, 0));
		// Any language value other than 0 selects the Mandarin labels.
		if (language == 0) {
			// English
			string1 = "Easy : ";
			string2 = "Normal : ";
			string3 = "Hard : ";
			string4 = "Tartarean : ";
			string5 = "Impossible : ";
			string6 = "Main Menu";
		} else {
			// Mandarin
			string1 = "简单 ： ";
			string2 = "普通 ： ";
			string3 = "困难 ： ";
			string4 = "地狱 ： ";
			string5 = "不可能 ： ";
			string6 = "主菜单";
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The font size is a twenty-third of the screen height, so 1080 pixels gives 46.
		button.fontSize = Screen.height / 23;
		score.fontSize = Screen.height / 23;
	}

	// OnGUI function.
	void OnGUI () {
		// Rows are 2/21 of the height tall and start at 2, 5, 8, 11, 14 and 17 twenty-firsts,
		// which leaves one twenty-first of gap between rows. With integer division, a 1050 pixel
		// tall screen places the first row at 100 and the second at 250.
		button4_1.x = Screen.width / 3;
		button4_1.y = Screen.height * 2 / 21;
		button4_1.width = Screen.width / 3;
		button4_1.height = Screen.height * 2 / 21;
		// The score rows are drawn as buttons but their click result is ignored, so they only
		// display text.
		GUI.Button(button4_1, string1 + highScore1, score);

		button4_2.x = Screen.width / 3;
		button4_2.y = Screen.height * 5 / 21;
		button4_2.width = Screen.width / 3;
		button4_2.height = Screen.height * 2 / 21;
		GUI.Button(button4_2, string2 + highScore2, score);

		button4_3.x = Screen.width / 3;
		button4_3.y = Screen.height * 8 / 21;
		button4_3.width = Screen.width / 3;
		button4_3.height = Screen.height * 2 / 21;
		GUI.Button(button4_3, string3 + highScore3, score);

		button4_4.x = Screen.width / 3;
		button4_4.y = Screen.height * 11 / 21;
		button4_4.width = Screen.width / 3;
		button4_4.height = Screen.height * 2 / 21;
		GUI.Button(button4_4, string4 + highScore4, score);

		button4_5.x = Screen.width / 3;
		button4_5.y = Screen.height * 2 / 3;
		button4_5.width = Screen.width / 3;
		button4_5.height = Screen.height * 2 / 21;
		GUI.Button(button4_5, string5 + highScore5, score);

		button4_6.x = Screen.width / 3;
		button4_6.y = Screen.height * 17 / 21;
		button4_6.width = Screen.width / 3;
		button4_6.height = Screen.height * 2 / 21;
		if (GUI.Button(button4_6, string6, button)) {
			// Setting "BGM" to 1 before loading Menu matters for the Camera script. That script
			// destroys its bgm object when "BGM" is 1 and then sets the flag back to 0.
			PlayerPrefs.SetInt("I", 1);
			PlayerPrefs.SetInt("BGM", 1);

			// Load main menu.
			SceneManager.LoadScene("Menu");
		}
	}
}
