/*
 * Draws the main menu with immediate-mode GUI and sends each button to its scene. Start reads two
 * one-shot flags from PlayerPrefs. "I" plays the click clip and "BGM" destroys the bgm object, and
 * both flags are then reset to 0. MoreOptions sets both flags to 1 before it loads the Menu scene.
 * OnGUI saves the language index, picks English labels for index 0 and Chinese ones otherwise,
 * refills the dropdown, then lays out and handles the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;        //Allows us to use Arrays
using System.Collections.Generic; //Allows us to use Lists.

public class Initialization : MonoBehaviour
{
    public Rect button1;
    public Rect button2;
    public Rect button3;
    public Rect button4;
    public Rect button5;
    public Rect logo;
    public Dropdown language;
    public string string1;
    public string string2;
    public string string3;
    public string string4;
    public string string5;
    public GUIStyle button_1;
    public GUIStyle logo_;
    public Dropdown.OptionDataList languageChinese;
    public Dropdown.OptionDataList languageEnglish;
    public AudioClip buttonDown;
    public int i;
    public GameObject bgm;
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a key that was never set, so a first launch plays no click and
        // keeps the bgm object.
        i = PlayerPrefs.GetInt("I");
        language.value = PlayerPrefs.GetInt("Language");
        if (i == 1)
        {
            AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 0, 0));
        }
        if (PlayerPrefs.GetInt("BGM") == 1)
        {
            Destroy(bgm);
        }
        PlayerPrefs.SetInt("I", 0);
        PlayerPrefs.SetInt("BGM", 0);
        // The font scales with screen height: at 1080 pixels tall, 1080 / 23 is 46 after integer
        // division.
        button_1.fontSize = Screen.height/23;
        // Scale and position are proportions of a 493 by 308 reference screen, so a 986 by 616
        // screen gives a scale of 2 on both axes.
        language.transform.localScale = new Vector3(Screen.width / 493.0f, Screen.height / 308.0f);
        language.transform.position = new Vector3(Screen.width * 420.0f / 493.0f, Screen.height * 285.0f / 308.0f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {
        PlayerPrefs.SetInt("Language", language.value);
        if (language.value == 0)
        {
            string1 = "Start";
            string2 = "Crazy Options";
            string3 = "Set Up";
            string4 = "High Score";
            string5 = "Quit";
            language.ClearOptions();
            language.AddOptions(languageEnglish.options);
        }
        else
        {
            string1 = "开始";
            string2 = "疯狂模式";
            string3 = "设置";
            string4 = "高分榜";
            string5 = "退出";
            language.ClearOptions();
            language.AddOptions(languageChinese.options);
        }
        // All five buttons use x and width of one third of the screen and a height of one twelfth.
        // They are stacked an eighth of the height apart, so at 1080 pixels tall their tops are at
        // 360, 495, 630, 765 and 900.
        button1.x = Screen.width / 3;
        button1.y = Screen.height / 3;
        button1.width = Screen.width / 3;
        button1.height = Screen.height / 12;
        if (GUI.Button(button1, string1, button_1))
        {
            // Main reads the difficulty from this object's y position, so any existing one is
            // removed before the Difficulty scene loads.
            Destroy(GameObject.Find("DifficultyData"));
            SceneManager.LoadScene("Difficulty");
        }

        button2.x = Screen.width / 3;
        button2.y = Screen.height * 11 / 24;
        button2.width = Screen.width / 3;
        button2.height = Screen.height / 12;
        if (GUI.Button(button2, string2, button_1))
        {
            SceneManager.LoadScene("MoreOptions");
        }
        button3.x = Screen.width / 3;
        button3.y = Screen.height * 7 / 12;
        button3.width = Screen.width / 3;
        button3.height = Screen.height / 12;
        if (GUI.Button(button3, string3, button_1))
        {
            SceneManager.LoadScene("SetUp");
        }
        button4.x = Screen.width / 3;
        button4.y = Screen.height * 17 / 24;
        button4.width = Screen.width / 3;
        button4.height = Screen.height / 12;
        if (GUI.Button(button4, string4, button_1))
        {
            SceneManager.LoadScene("HighScore");
        }
        button5.x = Screen.width / 3;
        button5.y = Screen.height * 5 / 6;
        button5.width = Screen.width/3;
        button5.height = Screen.height / 12;
        if (GUI.Button(button5, string5, button_1))
        {
            Application.Quit();
        }
        // The logo keeps a 365:117 aspect at one sixth of the screen height and is centred. For
        // 1920 by 1080 the integer math gives width 561 and x 679.
        logo.x = (Screen.width - Screen.height * 365 / 117 / 6) / 2;
        logo.y = Screen.height / 12;
        logo.width = Screen.height * 365 / 117 / 6;
        logo.height = Screen.height / 6;
        GUI.Button(logo, string.Empty, logo_);
    }
}
