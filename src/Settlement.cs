/*
 * Runs the end-of-round screen. Start picks the button captions from the stored language and
 * silences the scene when sound is stored as off. Update sizes the shared button font to the
 * screen height. OnGUI, on every GUI event, lays out the two immediate-mode buttons and builds a
 * caption for each of the eight stored option levels. It then either destroys that option's
 * GameObject or fills and places its UI button. The Option1 to Option8 keys hold small integers: 0
 * means the option is off, and each nonzero value selects a level or variant.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Settlement : MonoBehaviour
{
    /// <summary>
    /// Screen rectangles for the two buttons; OnGUI overwrites all four fields on every call, so
    /// inspector values have no lasting effect.
    /// </summary>
    public Rect return_;
    public Rect playAgain;
    /// <summary>
    /// Shared style for both buttons; Update rewrites its fontSize each frame, so a font size set
    /// in the inspector is replaced.
    /// </summary>
    public GUIStyle button;
    /// <summary>
    /// Captions for the play-again and main-menu buttons, set once in Start from the Language
    /// preference (0 for English, any other value for Chinese).
    /// </summary>
    public string string1;
    public string string2;
    /// <summary>
    /// Copy of the Language preference read in Start; OnGUI reads the preference again instead of
    /// this field.
    /// </summary>
    public int language;

    /// <summary>
    /// Caption text for each option, rebuilt in OnGUI from PlayerPrefs on every call. A stored
    /// value outside the listed cases matches no branch and leaves the string as it was.
    /// </summary>
    public string option1;
    public string option2;
    public string option3;
    public string option4;
    public string option5;
    public string option6;
    public string option7;
    public string option8;

    /// <summary>
    /// Buttons that OnGUI scales and places for each active option, in a grid of four columns and
    /// two rows.
    /// </summary>
    public Button option1_;
    public Button option2_;
    public Button option3_;
    public Button option4_;
    public Button option5_;
    public Button option6_;
    public Button option7_;
    public Button option8_;

    /// <summary>
    /// Text labels that receive the caption strings above.
    /// </summary>
    public Text option1__;
    public Text option2__;
    public Text option3__;
    public Text option4__;
    public Text option5__;
    public Text option6__;
    public Text option7__;
    public Text option8__;

    /// <summary>
    /// Objects destroyed in OnGUI when the matching option is stored as 0, which removes that
    /// option's display from the screen.
    /// </summary>
    public GameObject option1___;
    public GameObject option2___;
    public GameObject option3___;
    public GameObject option4___;
    public GameObject option5___;
    public GameObject option6___;
    public GameObject option7___;
    public GameObject option8___;

    /// <summary>
    /// Start runs once before OnGUI draws, so both captions are set before the first button is
    /// drawn.
    /// </summary>
    void Start()
    {
        // GetInt returns 0 for a missing key, so English is the default when no language has been
        // stored.
        language = PlayerPrefs.GetInt("Language");
        if (language == 0)
        {
            string1 = "Play Again";
            string2 = "Main Menu";
        }
        else
        {
            string1 = "再玩一次";
            string2 = "主菜单";
        }

        // Sound stored as 1 means sound is off, since the Sound toggle writes 1 when switched off.
        // The AudioListener on the Directional Light object is therefore destroyed and the scene
        // plays silently.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());
        }
    }

    void Update()
    {
        // Font size follows screen height, for example 1080 / 23 = 46 with integer division.
        button.fontSize = Screen.height / 23;
    }

    /// <summary>
    /// OnGUI can be called several times per frame, so every rectangle, caption and placement below
    /// is recomputed on each call; this keeps them correct after a resolution change.
    /// </summary>
    void OnGUI()
    {
        // 再玩一次按钮
        playAgain.x = Screen.width / 3;
        // The play-again button takes the middle third horizontally and starts 9/16 of the way
        // down. At 1920x1080 that is x 640, y 607, width 640 and height 135 with integer division.
        playAgain.y = Screen.height * 9 / 16;
        playAgain.width = Screen.width / 3;
        playAgain.height = Screen.height / 8;
        if (GUI.Button(playAgain, string1, button))
        {
            // Removes the object named UVFlow_ before loading the NimbleBall scene.
            Destroy(GameObject.Find("UVFlow_"));
            SceneManager.LoadScene("NimbleBall");
        }

        // 退回主菜单按钮
        return_.x = Screen.width / 3;
        // The main-menu button sits below at 3/4 of the height. At 1080 pixels high that is y 810,
        // leaving a 68-pixel gap after the play-again button ends at 742.
        return_.y = Screen.height * 3 / 4;
        return_.width = Screen.width / 3;
        return_.height = Screen.height / 8;
        if (GUI.Button(return_, string2, button))
        {
            PlayerPrefs.SetInt("I", 1);
            PlayerPrefs.SetInt("BGM", 0);
            SceneManager.LoadScene("Menu");
        }

        // English captions when Language is 0; any other value takes the Chinese branch below.
        if (PlayerPrefs.GetInt("Language") == 0)
        {   //英文
            // Each option block first skips a stored 0, because a disabled option gets no caption
            // and is destroyed further down.
            if (PlayerPrefs.GetInt("Option1") != 0)
            {
                // Option1 values 1 to 3 are clockwise levels and 4 to 6 anticlockwise levels, so
                // value 5 gives anticlockwise level 2.
                if (PlayerPrefs.GetInt("Option1") == 1)
                {
                    option1 = "Dizzy : Clockwise LV1";
                }
                if (PlayerPrefs.GetInt("Option1") == 2)
                {
                    option1 = "Dizzy : Clockwise LV2";
                }
                if (PlayerPrefs.GetInt("Option1") == 3)
                {
                    option1 = "Dizzy : Clockwise LV3";
                }
                if (PlayerPrefs.GetInt("Option1") == 4)
                {
                    option1 = "Dizzy : Anti-Clock LV1";
                }
                if (PlayerPrefs.GetInt("Option1") == 5)
                {
                    option1 = "Dizzy : Anti-Clock LV2";
                }
                if (PlayerPrefs.GetInt("Option1") == 6)
                {
                    option1 = "Dizzy : Anti-Clock LV3";
                }
            }

            // Option2 accepts levels 1 to 3.
            if (PlayerPrefs.GetInt("Option2") != 0)
            {
                if (PlayerPrefs.GetInt("Option2") == 1)
                {
                    option2 = "Fatter : LV1";
                }
                if (PlayerPrefs.GetInt("Option2") == 2)
                {
                    option2 = "Fatter : LV2";
                }
                if (PlayerPrefs.GetInt("Option2") == 3)
                {
                    option2 = "Fatter : LV3";
                }
            }

            if (PlayerPrefs.GetInt("Option3") != 0)
            {
                if (PlayerPrefs.GetInt("Option3") == 1)
                {
                    option3 = "Giants : LV1";
                }
                if (PlayerPrefs.GetInt("Option3") == 2)
                {
                    option3 = "Giants : LV2";
                }
                if (PlayerPrefs.GetInt("Option3") == 3)
                {
                    option3 = "Giants : LV3";
                }
            }

            // Option4 value 1 is the permanent variant, values 2 to 4 are fixed levels 1 to 3, and
            // 5 is the random variant.
            if (PlayerPrefs.GetInt("Option4") != 0)
            {
                if (PlayerPrefs.GetInt("Option4") == 1)
                {
                    option4 = "Reverse : Permanent";
                }
                if (PlayerPrefs.GetInt("Option4") == 2)
                {
                    option4 = "Reverse : Fixed LV1";
                }
                if (PlayerPrefs.GetInt("Option4") == 3)
                {
                    option4 = "Reverse : Fixed LV2";
                }
                if (PlayerPrefs.GetInt("Option4") == 4)
                {
                    option4 = "Reverse : Fixed LV3";
                }
                if (PlayerPrefs.GetInt("Option4") == 5)
                {
                    option4 = "Reverse : Random";
                }
            }

            // Option5 accepts levels 1 to 3.
            if (PlayerPrefs.GetInt("Option5") != 0)
            {
                if (PlayerPrefs.GetInt("Option5") == 1)
                {
                    option5 = "Transient : LV1";
                }
                if (PlayerPrefs.GetInt("Option5") == 2)
                {
                    option5 = "Transient : LV2";
                }
                if (PlayerPrefs.GetInt("Option5") == 3)
                {
                    option5 = "Transient : LV3";
                }
            }

            // Option6 values 1 to 3 are the obtuse levels and 4 to 6 the agile levels. In the
            // second half the level is the value minus 3, so 6 gives agile level 3.
            if (PlayerPrefs.GetInt("Option6") != 0)
            {
                if (PlayerPrefs.GetInt("Option6") == 1)
                {
                    option6 = "Pursuers : Obtuse LV1";
                }
                if (PlayerPrefs.GetInt("Option6") == 2)
                {
                    option6 = "Pursuers : Obtuse LV2";
                }
                if (PlayerPrefs.GetInt("Option6") == 3)
                {
                    option6 = "Pursuers : Obtuse LV3";
                }
                if (PlayerPrefs.GetInt("Option6") == 4)
                {
                    option6 = "Pursuers : Agile LV1";
                }
                if (PlayerPrefs.GetInt("Option6") == 5)
                {
                    option6 = "Pursuers : Agile LV2";
                }
                if (PlayerPrefs.GetInt("Option6") == 6)
                {
                    option6 = "Pursuers : Agile LV3";
                }
            }

            // Option7 accepts levels 1 to 3.
            if (PlayerPrefs.GetInt("Option7") != 0)
            {
                if (PlayerPrefs.GetInt("Option7") == 1)
                {
                    option7 = "Mines : LV1";
                }
                if (PlayerPrefs.GetInt("Option7") == 2)
                {
                    option7 = "Mines : LV2";
                }
                if (PlayerPrefs.GetInt("Option7") == 3)
                {
                    option7 = "Mines : LV3";
                }
            }

            // Option8 follows the same split as Option6: 1 to 3 are fixed levels and 4 to 6 random
            // levels.
            if (PlayerPrefs.GetInt("Option8") != 0)
            {
                if (PlayerPrefs.GetInt("Option8") == 1)
                {
                    option8 = "Blindness : Fixed LV1";
                }
                if (PlayerPrefs.GetInt("Option8") == 2)
                {
                    option8 = "Blindness : Fixed LV2";
                }
                if (PlayerPrefs.GetInt("Option8") == 3)
                {
                    option8 = "Blindness : Fixed LV3";
                }
                if (PlayerPrefs.GetInt("Option8") == 4)
                {
                    option8 = "Blindness : Random LV1";
                }
                if (PlayerPrefs.GetInt("Option8") == 5)
                {
                    option8 = "Blindness : Random LV2";
                }
                if (PlayerPrefs.GetInt("Option8") == 6)
                {
                    option8 = "Blindness : Random LV3";
                }
            }
        }
        else
        {   //中文
            // The Chinese branch mirrors the English one value for value, so any change to the
            // numbering of one table needs the same change in the other.
            if (PlayerPrefs.GetInt("Option1") != 0)
            {
                if (PlayerPrefs.GetInt("Option1") == 1)
                {
                    option1 = "头晕目眩 ： 顺时针 1级";
                }
                if (PlayerPrefs.GetInt("Option1") == 2)
                {
                    option1 = "头晕目眩 ： 顺时针 2级";
                }
                if (PlayerPrefs.GetInt("Option1") == 3)
                {
                    option1 = "头晕目眩 ： 顺时针 3级";
                }
                if (PlayerPrefs.GetInt("Option1") == 4)
                {
                    option1 = "头晕目眩 ： 逆时针 1级";
                }
                if (PlayerPrefs.GetInt("Option1") == 5)
                {
                    option1 = "头晕目眩 ： 逆时针 2级";
                }
                if (PlayerPrefs.GetInt("Option1") == 6)
                {
                    option1 = "头晕目眩 ： 逆时针 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option2") != 0)
            {
                if (PlayerPrefs.GetInt("Option2") == 1)
                {
                    option2 = "突然发福 ： 1级";
                }
                if (PlayerPrefs.GetInt("Option2") == 2)
                {
                    option2 = "突然发福 ： 2级";
                }
                if (PlayerPrefs.GetInt("Option2") == 3)
                {
                    option2 = "突然发福 ： 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option3") != 0)
            {
                if (PlayerPrefs.GetInt("Option3") == 1)
                {
                    option3 = "巨型障碍 ： 1级";
                }
                if (PlayerPrefs.GetInt("Option3") == 2)
                {
                    option3 = "巨型障碍 ： 2级";
                }
                if (PlayerPrefs.GetInt("Option3") == 3)
                {
                    option3 = "巨型障碍 ： 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option4") != 0)
            {
                if (PlayerPrefs.GetInt("Option4") == 1)
                {
                    option4 = "控制错乱 ： 永久";
                }
                if (PlayerPrefs.GetInt("Option4") == 2)
                {
                    option4 = "控制错乱 ： 固定 1级";
                }
                if (PlayerPrefs.GetInt("Option4") == 3)
                {
                    option4 = "控制错乱 ： 固定 2级";
                }
                if (PlayerPrefs.GetInt("Option4") == 4)
                {
                    option4 = "控制错乱 ： 固定 3级";
                }
                if (PlayerPrefs.GetInt("Option4") == 5)
                {
                    option4 = "控制错乱 ： 随机";
                }
            }

            if (PlayerPrefs.GetInt("Option5") != 0)
            {
                if (PlayerPrefs.GetInt("Option5") == 1)
                {
                    option5 = "视角飘忽 ： 1级";
                }
                if (PlayerPrefs.GetInt("Option5") == 2)
                {
                    option5 = "视角飘忽 ： 2级";
                }
                if (PlayerPrefs.GetInt("Option5") == 3)
                {
                    option5 = "视角飘忽 ： 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option6") != 0)
            {
                if (PlayerPrefs.GetInt("Option6") == 1)
                {
                    option6 = "追兵在后 ： 迟钝的 1级";
                }
                if (PlayerPrefs.GetInt("Option6") == 2)
                {
                    option6 = "追兵在后 ： 迟钝的 2级";
                }
                if (PlayerPrefs.GetInt("Option6") == 3)
                {
                    option6 = "追兵在后 ： 迟钝的 3级";
                }
                if (PlayerPrefs.GetInt("Option6") == 4)
                {
                    option6 = "追兵在后 ： 敏捷的 1级";
                }
                if (PlayerPrefs.GetInt("Option6") == 5)
                {
                    option6 = "追兵在后 ： 敏捷的 2级";
                }
                if (PlayerPrefs.GetInt("Option6") == 6)
                {
                    option6 = "追兵在后 ： 敏捷的 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option7") != 0)
            {
                if (PlayerPrefs.GetInt("Option7") == 1)
                {
                    option7 = "遍地雷区 ： 1级";
                }
                if (PlayerPrefs.GetInt("Option7") == 2)
                {
                    option7 = "遍地雷区 ： 2级";
                }
                if (PlayerPrefs.GetInt("Option7") == 3)
                {
                    option7 = "遍地雷区 ： 3级";
                }
            }

            if (PlayerPrefs.GetInt("Option8") != 0)
            {
                if (PlayerPrefs.GetInt("Option8") == 1)
                {
                    option8 = "间接失明 ： 固定 1级";
                }
                if (PlayerPrefs.GetInt("Option8") == 2)
                {
                    option8 = "间接失明 ： 固定 2级";
                }
                if (PlayerPrefs.GetInt("Option8") == 3)
                {
                    option8 = "间接失明 ： 固定 3级";
                }
                if (PlayerPrefs.GetInt("Option8") == 4)
                {
                    option8 = "间接失明 ： 随机 1级";
                }
                if (PlayerPrefs.GetInt("Option8") == 5)
                {
                    option8 = "间接失明 ： 随机 2级";
                }
                if (PlayerPrefs.GetInt("Option8") == 6)
                {
                    option8 = "间接失明 ： 随机 3级";
                }
            }
        }

        // With captions built, each option is either removed (stored 0) or shown, and its text is
        // assigned again on every OnGUI call.
        if (PlayerPrefs.GetInt("Option1") == 0)
        {
            // Removes the whole display object for a disabled option.
            Destroy(option1___);
        }
        else
        {
            option1__.text = option1;
            // The scale factor keeps the layout proportional to a 493 by 308 reference screen; at
            // 986x616 the button is drawn at twice its size.
            option1_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            // The top row sits at 13/20 of the height. Columns are centred at 1/8, 3/8, 5/8 and
            // 7/8 of the width, the middles of four equal columns; at 1920 wide those are x 240,
            // 720, 1200 and 1680.
            option1_.transform.position = new Vector3(Screen.width / 8f, Screen.height * 13f / 20f);
        }

        if (PlayerPrefs.GetInt("Option2") == 0)
        {
            Destroy(option2___);
        }
        else
        {
            option2__.text = option2;
            option2_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            option2_.transform.position = new Vector3(Screen.width * 3f / 8f, Screen.height * 13f / 20f);
        }

        if (PlayerPrefs.GetInt("Option3") == 0)
        {
            Destroy(option3___);
        }
        else
        {
            option3__.text = option3;
            option3_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            option3_.transform.position = new Vector3(Screen.width * 5f / 8f, Screen.height * 13f / 20f);
        }

        if (PlayerPrefs.GetInt("Option4") == 0)
        {
            Destroy(option4___);
        }
        else
        {
            option4__.text = option4;
            option4_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            option4_.transform.position = new Vector3(Screen.width * 7f / 8f, Screen.height * 13f / 20f);
        }

        if (PlayerPrefs.GetInt("Option5") == 0)
        {
            Destroy(option5___);
        }
        else
        {
            option5__.text = option5;
            option5_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            // Options 5 to 8 use the same columns in a second row at 11/20 of the height, 108
            // pixels lower on a 1080-pixel screen.
            option5_.transform.position = new Vector3(Screen.width / 8f, Screen.height * 11f / 20f);
        }

        if (PlayerPrefs.GetInt("Option6") == 0)
        {
            Destroy(option6___);
        }
        else
        {
            option6__.text = option6;
            option6_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            option6_.transform.position = new Vector3(Screen.width * 3f / 8f, Screen.height * 11f / 20f);
        }

        if (PlayerPrefs.GetInt("Option7") == 0)
        {
            Destroy(option7___);
        }
        else
        {
            option7__.text = option7;
            option7_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            option7_.transform.position = new Vector3(Screen.width * 5f / 8f, Screen.height * 11f / 20f);
        }

        if (PlayerPrefs.GetInt("Option8") == 0)
        {
            Destroy(option8___);
        }
        else
        {
            option8__.text = option8;
            option8_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
            // Option8 takes the last cell: right column, bottom row.
            option8_.transform.position = new Vector3(Screen.width * 7f / 8f, Screen.height * 11f / 20f);
        }
    }
}
