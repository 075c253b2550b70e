/*
 * Runs the appearance settings screen. Start applies the stored language and sound choices,
 * restores the three dropdowns from PlayerPrefs, plays the button sound and lays the UI out
 * relative to screen size. Update writes the dropdown selections back every frame. OnGUI draws the
 * immediate-mode button that returns to the Menu scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class SetUp : MonoBehaviour
{
    /// <summary>
    /// Caption for the return button; Start replaces it with the Chinese caption when Language is
    /// 1.
    /// </summary>
    public string mainMenu = "Main Menu";
    public Rect button3_4;
    public GUIStyle button;
    public Dropdown background;
    public Dropdown player;
    public Dropdown obstacle;
    public Text background_;
    public Text player_;
    public Text obstacle_;
    /// <summary>
    /// Option lists that replace the dropdowns' entries when Language is 1. They must keep the same
    /// entry order as the default lists, because the stored index is applied after the swap.
    /// </summary>
    public Dropdown.OptionDataList background__;
    public Dropdown.OptionDataList player__;
    public Dropdown.OptionDataList obstacle__;
    public AudioClip buttonDown;

    void Start()
    {
        // Sound stored as 1 means sound is off, so the scene's AudioListener is removed.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Destroy(GameObject.Find("Directional Light").GetComponent<AudioListener>());
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            background_.text = "背景";
            player_.text = "玩家";
            obstacle_.text = "障碍";
            mainMenu = "主菜单";

            background.ClearOptions();
            background.AddOptions(background__.options);
            player.ClearOptions();
            player.AddOptions(player__.options);
            obstacle.ClearOptions();
            obstacle.AddOptions(obstacle__.options);
        }
        // Restored after any option swap so the index applies to the final list; a missing key
        // gives index 0.
        background.value = PlayerPrefs.GetInt("Background");
        player.value = PlayerPrefs.GetInt("Player");
        obstacle.value = PlayerPrefs.GetInt("Obstacle");

        AudioSource.PlayClipAtPoint(buttonDown, new Vector3(0, 0, 0));   //播放按钮按下音效

        // 按钮大小和位置
        button3_4.x = Screen.width / 3;
        // At 1920x1080 this gives x 640, y 792, width 640 and height 144 with integer division, a
        // button centred horizontally near the bottom.
        button3_4.y = Screen.height * 11 / 15;
        button3_4.width = Screen.width / 3;
        button3_4.height = Screen.height * 2 / 15;

        // 调整UI
        background.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 4f / 5f);
        player.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 3f / 5f);
        obstacle.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 2f / 5f);
        background_.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 4f / 5f);
        player_.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 3f / 5f);
        obstacle_.transform.position = new Vector3(Screen.width * 2f / 5f, Screen.height * 2f / 5f);

        // Scale relative to a 493 by 308 reference layout; at 986x616 every control is drawn at
        // twice its size.
        player.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        background.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        obstacle.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        player_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        background_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        obstacle_.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
    }

    // Update is called once per frame
    void Update()
    {
        // Saved every frame, so leaving the scene by any path keeps the last selection.
        PlayerPrefs.SetInt("Background", background.value);
        PlayerPrefs.SetInt("Player", player.value);
        PlayerPrefs.SetInt("Obstacle", obstacle.value);

        button.fontSize = Screen.height / 23;
    }

    void OnGUI()
    {
        // 返回主菜单按钮
        if (GUI.Button(button3_4, mainMenu, button))
        {
            // Sets BGM to 1, whereas the results screen's main-menu button sets it to 0.
            PlayerPrefs.SetInt("I", 1);
            PlayerPrefs.SetInt("BGM", 1);
            SceneManager.LoadScene("Menu");
        }
    }
}
