using UnityEngine;

public class UVflow : MonoBehaviour
{
    public Material background;
    public GameObject uVFlow;
    // Start is called before the first frame update
    void Start()
    {
        // 延后穿过来的位置给滚动背景
        uVFlow.transform.position = GameObject.Find("UVFlow_").transform.position;
        // Takes over UVFlow_'s position and then destroys it, so the scroll continues from where
        // the previous object left off.
        Destroy(GameObject.Find("UVFlow_"));
    }

    // Update is called once per frame
    void Update()
    {
        // 滚动背景从穿过来的位置滚动起来
        uVFlow.transform.position = uVFlow.transform.position - new Vector3(0, Time.deltaTime * 0.3f, 0);
        // Scrolls down 0.3 units per second; on reaching -10 it jumps up 20 to 10, so y stays
        // within a 20-unit span.
        if (uVFlow.transform.position.y <= -10)
        {
            uVFlow.transform.position = uVFlow.transform.position + new Vector3(0, 20, 0);
        }
        background.mainTextureOffset = uVFlow.transform.position;
    }
}
