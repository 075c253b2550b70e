using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public float score = 0f;
    public GameObject player;
    public Text a;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 调整UI
        a.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);
        // Position scales from a 493x308 reference layout; at 986x616 the text sits at (720, 548).
        a.transform.position = new Vector3(Screen.width * 360f / 493f, Screen.height * 274f / 308f);

        // 计算分数
        if (player.GetComponent<Renderer>())
        {
            // Score grows only while the player still has a Renderer; 60 frames at 1/60 s add 1.0.
            score += Time.deltaTime;
        }
        else
        {
            // Once the Renderer is gone, the score is parked in DifficultyData's x while y (the
            // difficulty) is kept, for the results screen to read.
            GameObject.Find("DifficultyData").transform.position = new Vector3(score, GameObject.Find("DifficultyData").transform.position.y, 0f);
        }

        // 显示分数
        a.text = "" + score;
    }
}
