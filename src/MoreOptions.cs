using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;        //Allows us to use Arrays
using System.Collections.Generic; //Allows us to use Lists.

public class MoreOptions : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the middle third of the width, from 7/9 of the height down to 8/9, since GUI
    /// rects count y from the top of the screen.
    /// </summary>
    public Rect button2_return;
    public GUIStyle button;
    public Toggle toggle1;
    public Toggle toggle2;
    public Toggle toggle3;
    public Toggle toggle4;
    public Toggle toggle5;
    public Toggle toggle6;
    public Toggle toggle7;
    public Toggle toggle8;
    public Dropdown dropdown1;
    public Dropdown dropdown2;
    public Dropdown dropdown3;
    public Dropdown dropdown4;
    public Dropdown dropdown5;
    public Dropdown dropdown6;
    public Dropdown dropdown7;
    public Dropdown dropdown8;
    /// <summary>
    /// Encoding shared with PlayerPrefs and Main: 0 means the mode is off, and otherwise the value
    /// is the chosen dropdown index plus 1.
    /// </summary>
    public int option1;
    public int option2;
    public int option3;
    public int option4;
    public int option5;
    public int option6;
    public int option7;
    public int option8;
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    public Text text7;
    public Text text8;
    /// <summary>
    /// Replacement option lists that are loaded into the dropdowns when Language is 1.
    /// </summary>
    public Dropdown.OptionDataList text1_;
    public Dropdown.OptionDataList text2_;
    public Dropdown.OptionDataList text3_;
    public Dropdown.OptionDataList text4_;
    public Dropdown.OptionDataList text5_;
    public Dropdown.OptionDataList text6_;
    public Dropdown.OptionDataList text7_;
    public Dropdown.OptionDataList text8_;
    public string mainMenu;
    public AudioClip buttonDown;
    // Use this for initialization
    void Start()
    {
        // With the scene's AudioListener removed, nothing is heard in this scene, including the
        // click played at the end of Start.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());
        }
        // Language 1 selects the Chinese texts. Any other value, including an unset key, keeps the
        // English texts already in the scene.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text1.text = "头晕目眩";
            text2.text = "突然发福";
            text3.text = "巨型障碍";
            text4.text = "控制错乱";
            text5.text = "视角飘忽";
            text6.text = "追兵在后";
            text7.text = "遍地雷区";
            text8.text = "间接失明";
            //Dropdown我们需要先ClearOptions再AddOptions才能改变语言
            dropdown1.ClearOptions();
            dropdown2.ClearOptions();
            dropdown3.ClearOptions();
            dropdown4.ClearOptions();
            dropdown5.ClearOptions();
            dropdown6.ClearOptions();
            dropdown7.ClearOptions();
            dropdown8.ClearOptions();
            // Stored option values are indices into whichever list is loaded. Each Chinese list
            // therefore needs the same count and order as its English one for a saved choice to
            // keep its meaning.
            dropdown1.AddOptions(text1_.options);
            dropdown2.AddOptions(text2_.options);
            dropdown3.AddOptions(text3_.options);
            dropdown4.AddOptions(text4_.options);
            dropdown5.AddOptions(text5_.options);
            dropdown6.AddOptions(text6_.options);
            dropdown7.AddOptions(text7_.options);
            dropdown8.AddOptions(text8_.options);
            mainMenu = "主菜单";
        }
        else
        {
            mainMenu = "Main Menu";
        }
        // Restoring runs after the lists are rebuilt, so the index applies to the final list.
        // Option1 of 3 turns the toggle on and selects index 2, while 0 or an unset key leaves the
        // toggle off.
        if (PlayerPrefs.GetInt("Option1") == 0)
        {
            toggle1.isOn = false;
        }
        else
        {
            toggle1.isOn = true;
            dropdown1.value = PlayerPrefs.GetInt("Option1") - 1;
        }
        if (PlayerPrefs.GetInt("Option2") == 0)
        {
            toggle2.isOn = false;
        }
        else
        {
            toggle2.isOn = true;
            dropdown2.value = PlayerPrefs.GetInt("Option2") - 1;
        }
        if (PlayerPrefs.GetInt("Option3") == 0)
        {
            toggle3.isOn = false;
        }
        else
        {
            toggle3.isOn = true;
            dropdown3.value = PlayerPrefs.GetInt("Option3") - 1;
        }
        if (PlayerPrefs.GetInt("Option4") == 0)
        {
            toggle4.isOn = false;
        }
        else
        {
            toggle4.isOn = true;
            dropdown4.value = PlayerPrefs.GetInt("Option4") - 1;
        }
        if (PlayerPrefs.GetInt("Option5") == 0)
        {
            toggle5.isOn = false;
        }
        else
        {
            toggle5.isOn = true;
            dropdown5.value = PlayerPrefs.GetInt("Option5") - 1;
        }
        if (PlayerPrefs.GetInt("Option6") == 0)
        {
            toggle6.isOn = false;
        }
        else
        {
            toggle6.isOn = true;
            dropdown6.value = PlayerPrefs.GetInt("Option6") - 1;
        }
        if (PlayerPrefs.GetInt("Option7") == 0)
        {
            toggle7.isOn = false;
        }
        else
        {
            toggle7.isOn = true;
            dropdown7.value = PlayerPrefs.GetInt("Option7") - 1;
        }
        if (PlayerPrefs.GetInt("Option8") == 0)
        {
            toggle8.isOn = false;
        }
        else
        {
            toggle8.isOn = true;
            dropdown8.value = PlayerPrefs.GetInt("Option8") - 1;
        }
        // Played on every entry to this screen, at the world origin.
        AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 0, 0));
        // Uses the same height-based font size as the menu buttons.
        button.fontSize = Screen.height/23;
        // Toggles sit in two columns at 1/30 and 8/15 of the width. The rows are at 7/8, 17/24,
        // 13/24 and 3/8 of the height, a sixth of the height apart, so at 1080 pixels tall they
        // are at 945, 765, 585 and 405.
        toggle1.transform.position=new Vector3(Screen.width/30,Screen.height*7/8);
        toggle2.transform.position = new Vector3(Screen.width/30,Screen.height * 17 / 24);
        toggle3.transform.position = new Vector3(Screen.width/30,Screen.height * 13 / 24);
        toggle4.transform.position = new Vector3(Screen.width/30,Screen.height * 3 / 8);
        toggle5.transform.position = new Vector3(Screen.width * 8/15, Screen.height * 7 /8);
        toggle6.transform.position = new Vector3(Screen.width * 8/15, Screen.height * 17 / 24);
        toggle7.transform.position = new Vector3(Screen.width * 8/15, Screen.height * 13 / 24);
        toggle8.transform.position = new Vector3(Screen.width * 8/15, Screen.height * 3 / 8);
        // Each dropdown shares its toggle's row, in columns at 1/5 and 7/10 of the width.
        dropdown1.transform.position = new Vector3(Screen.width / 5, Screen.height * 7 / 8);
        dropdown2.transform.position = new Vector3(Screen.width / 5, Screen.height * 17 / 24);
        dropdown3.transform.position = new Vector3(Screen.width / 5, Screen.height * 13 / 24);
        dropdown4.transform.position = new Vector3(Screen.width / 5, Screen.height * 3 / 8);
        dropdown5.transform.position = new Vector3(Screen.width * 7 / 10, Screen.height * 7 / 8);
        dropdown6.transform.position = new Vector3(Screen.width * 7 / 10, Screen.height * 17 / 24);
        dropdown7.transform.position = new Vector3(Screen.width * 7 / 10, Screen.height * 13 / 24);
        dropdown8.transform.position = new Vector3(Screen.width * 7 / 10, Screen.height * 3 / 8);
        // Dropdowns scale against a 600 by 330 reference screen and toggles against 500 by 330, so
        // a 1200 by 660 screen doubles the dropdowns.
        dropdown1.transform.localScale = new Vector3(Screen.width / 600.0f,Screen.height / 330.0f);
        dropdown2.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown3.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown4.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown5.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown6.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown7.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        dropdown8.transform.localScale = new Vector3(Screen.width / 600.0f, Screen.height / 330.0f);
        toggle1.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle2.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle3.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle4.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle5.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle6.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle7.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        toggle8.transform.localScale = new Vector3(Screen.width / 500.0f, Screen.height / 330.0f);
        button2_return.x = Screen.width / 3;
        button2_return.y = Screen.height * 7 / 9;
        button2_return.width = Screen.width / 3;
        button2_return.height = Screen.height / 9;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Runs for every GUI event, so the option fields and their PlayerPrefs copies follow the
    /// controls continuously.
    /// </summary>
    void OnGUI()
    {
        if (GUI.Button(button2_return, mainMenu, button))
        {
            // These flags make the menu play its click and destroy its bgm object on arrival.
            // SceneManager.LoadScene completes on the next frame, so the option writes below still
            // run in this call.
            PlayerPrefs.SetInt("I", 1);
            PlayerPrefs.SetInt("BGM", 1);
            SceneManager.LoadScene("Menu");
        }
        // A disabled dropdown keeps its index, so turning the toggle back on restores the earlier
        // choice. Toggle on with index 1 gives option1 = 2, which Main turns into a camera roll of
        // 80 degrees per second.
        if (toggle1.isOn == true)
        {
            dropdown1.interactable = true;
            option1 = dropdown1.value + 1;
        }
        else
        {
            dropdown1.interactable = false;
            option1 = 0;
        }
        if (toggle2.isOn == true)
        {
            dropdown2.interactable = true;
            option2 = dropdown2.value + 1;
        }
        else
        {
            dropdown2.interactable = false;
            option2 = 0;
        }
        if (toggle3.isOn == true)
        {
            dropdown3.interactable = true;
            option3 = dropdown3.value + 1;
        }
        else
        {
            dropdown3.interactable = false;
            option3 = 0;
        }
        // Main reads option4 as the steering mode: 1 reverses steering for good, 2 to 4 flip it
        // every 5, 3 and 1 seconds, and 5 flips it at random once a second.
        if (toggle4.isOn == true)
        {
            dropdown4.interactable = true;
            option4 = dropdown4.value + 1;
        }
        else
        {
            dropdown4.interactable = false;
            option4 = 0;
        }
        if (toggle5.isOn == true)
        {
            dropdown5.interactable = true;
            option5 = dropdown5.value + 1;
        }
        else
        {
            dropdown5.interactable = false;
            option5 = 0;
        }
        if (toggle6.isOn == true)
        {
            dropdown6.interactable = true;
            option6 = dropdown6.value + 1;
        }
        else
        {
            dropdown6.interactable = false;
            option6 = 0;
        }
        if (toggle7.isOn == true)
        {
            dropdown7.interactable = true;
            option7 = dropdown7.value + 1;
        }
        else
        {
            dropdown7.interactable = false;
            option7 = 0;
        }
        if (toggle8.isOn == true)
        {
            dropdown8.interactable = true;
            option8 = dropdown8.value + 1;
        }
        else
        {
            dropdown8.interactable = false;
            option8 = 0;
        }
        // Main reads Option1 and Option4 in its Start, where an unset key reads as 0, the off
        // value.
        PlayerPrefs.SetInt("Option1",option1);
        PlayerPrefs.SetInt("Option2", option2);
        PlayerPrefs.SetInt("Option3", option3);
        PlayerPrefs.SetInt("Option4", option4);
        PlayerPrefs.SetInt("Option5", option5);
        PlayerPrefs.SetInt("Option6", option6);
        PlayerPrefs.SetInt("Option7", option7);
        PlayerPrefs.SetInt("Option8", option8);
    }
}
