using UnityEngine;

public class UVflow_ : MonoBehaviour
{
    public Material background;
    public GameObject uVFlow_;
    // Start is called before the first frame update
    void Start()
    {
        // 延后穿过来的位置给滚动背景
        uVFlow_.transform.position = GameObject.Find("UVFlow").transform.position;
        // Takes over UVFlow's position and then destroys it, so the scroll continues from where
        // the previous object left off.
        Destroy(GameObject.Find("UVFlow"));
    }

    // Update is called once per frame
    void Update()
    {
        // 滚动背景从穿过来的位置滚动起来
        uVFlow_.transform.position = uVFlow_.transform.position - new Vector3(0, Time.deltaTime * 0.3f, 0);
        // Scrolls down 0.3 units per second; on reaching -10 it jumps up 20 to 10, so y stays
        // within a 20-unit span.
        if (uVFlow_.transform.position.y <= -10)
        {
            uVFlow_.transform.position = uVFlow_.transform.position + new Vector3(0, 20, 0);
        }
        background.mainTextureOffset = uVFlow_.transform.position;
    }
}
