/*
 * Shows the final score for the round just played and keeps a best score for each difficulty in
 * PlayerPrefs. Start reads the score from the x coordinate of the object named DifficultyData,
 * where Score writes it once the player's Renderer is gone. It reads the difficulty level from the
 * same object's y coordinate. It then picks a display name in the stored language plus an English
 * key, and compares the score with the best stored under that key.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Settlement2 : MonoBehaviour
{
    public string string_;
    public string difficulty;
    public string difficulty_;
    public Text text;
    public float score;
    public float highScore;
    // Start is called before the first frame update
    void Start()
    {
        score = GameObject.Find("DifficultyData").transform.position.x;

        // Levels 1 to 5 are compared as floats; any other y leaves both names unset.
        float difficultyData = GameObject.Find("DifficultyData").transform.position.y;

        // 判断语言
        if (PlayerPrefs.GetInt("Language") == 0)
        {   //英语
            if (difficultyData == 1)
            {
                difficulty = "Easy";
                difficulty_ = "Easy";
            }
            if (difficultyData == 2)
            {
                difficulty = "Normal";
                difficulty_ = "Normal";
            }
            if (difficultyData == 3)
            {
                difficulty = "Hard";
                difficulty_ = "Hard";
            }
            if (difficultyData == 4)
            {
                difficulty = "Tartarean";
                difficulty_ = "Tartarean";
            }
            if (difficultyData == 5)
            {
                difficulty = "Impossible";
                difficulty_ = "Impossible";
            }
            string_ = "New Highest Score!!!  ";
        }
        else
        {   //中文
            if (difficultyData == 1)
            {
                difficulty = "简单";
                // difficulty_ stays English in both languages because it is the PlayerPrefs key,
                // so one best score per level is shared across languages.
                difficulty_ = "Easy";
            }
            if (difficultyData == 2)
            {
                difficulty = "普通";
                difficulty_ = "Normal";
            }
            if (difficultyData == 3)
            {
                difficulty = "困难";
                difficulty_ = "Hard";
            }
            if (difficultyData == 4)
            {
                difficulty = "地狱";
                difficulty_ = "Tartarean";
            }
            if (difficultyData == 5)
            {
                difficulty = "不可能";
                difficulty_ = "Impossible";
            }
            string_ = "纪录刷新！！！  ";
        }

        // GetFloat returns 0 for a key never written, so the first positive score on a level
        // counts as a new best.
        highScore = PlayerPrefs.GetFloat(difficulty_);  //读取最高分

        // 调整UI
        text.transform.position = new Vector3(Screen.width / 2, Screen.height * 17 / 20);
        text.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);

        // 纪录刷新逻辑
        if (score <= highScore)
        {
            text.text = "" + difficulty + "  " + score;
        }
        // The test is strictly greater: equalling the best shows the plain line and writes
        // nothing. For example, with a best of 12.5, a score of 13.1 shows the banner and stores
        // 13.1.
        if (score > highScore)
        {
            text.text = "" + string_ + difficulty + "  " + score;
            PlayerPrefs.SetFloat(difficulty_, score);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
