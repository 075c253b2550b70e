/*
 * Ties the sound toggle to the Sound preference and to an AudioListener on the listener object. On
 * is stored as 0 and ensures a listener exists; off is stored as 1 and removes it, which the
 * settings and results screens check in their Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound : MonoBehaviour
{
    public Toggle sound;
    public Text sound_;
    public GameObject listener;
    // Start is called before the first frame update
    void Start()
    {
        sound.transform.localScale = new Vector3(Screen.width / 493f, Screen.height / 308f);

        // Only a stored 1 starts the toggle off; a missing key reads 0 and leaves the toggle as
        // set in the scene.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            sound.isOn = false;
        }

        sound.transform.position = new Vector3(Screen.width * 420f / 493f, Screen.height * 255f / 308f);
    }

    // Update is called once per frame
    void Update()
    {
        // 控制背景音乐是否播放
        if (sound.isOn)
        {
            PlayerPrefs.SetInt("Sound", 0);
            if (!listener.GetComponent<AudioListener>())
            {
                listener.AddComponent<AudioListener>();
            }
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 1);
            Destroy(listener.GetComponent<AudioListener>());
        }

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            sound_.text = "Sound";
        }
        else
        {
            sound_.text = "声音";
        }
    }
}
