/*
 * Runs play from the object it sits on: it turns that object about the vertical axis, drives its
 * Rigidbody, spawns waves of obstacles around the player object and moves everything back when the
 * object drifts past xmax or zmax. Start takes the difficulty from the DifficultyData object's y
 * position, and the mode settings and colour indices from PlayerPrefs. FixedUpdate advances a
 * clock that ramps speed and turn rate, updates the steering sign option4_1, spawns obstacles and
 * rolls the camera. OnGUI reads the same sign to decide which on-screen strip turns which way.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;        //Allows us to use Arrays
using System.Collections.Generic; //Allows us to use Lists.

public class Main : MonoBehaviour
{
    public float speed;
    public float speedIncrement;
    public float time;
    public float timeIncrement;
    /// <summary>
    /// Seconds since the scene began, summed in FixedUpdate, where Time.deltaTime is the fixed
    /// step. The speed ramp and obstacle spawns are both scheduled against it.
    /// </summary>
    private float timeline = 0;
    public float nextObstacle;
    public float interval;
    public float intervalEasy;
    public float intervalNormal;
    public float intervalHard;
    public float intervalTartarean;
    public float intervalImpossible;
    public GameObject obstacle;
    public GameObject parent;
    Quaternion rotation;
    public GameObject player;
    public GameObject mainCamera;
    public float distance;
    public float control;
    public float controlIncrement;
    public Rect left;
    public Rect right;
    public float xmax;
    public float zmax;
    /// <summary>
    /// Read in Start from DifficultyData; FixedUpdate maps the values 1 to 5 onto the interval
    /// fields, and any other value leaves interval at its Inspector value.
    /// </summary>
    public float difficulty;
    public int option1; //旋转
    public int option4;
    /// <summary>
    /// Steering sign: 1 for normal turning and -1 for reversed. FixedUpdate sets it from option4,
    /// and OnGUI swaps the touch strips by it.
    /// </summary>
    private int option4_1 = 1;
    private float timeOption4;
    public int language;
    public GUIStyle left_;
    public GUIStyle right_;
    public Material player_;
    public Material obstacle_;
    // Use this for initialization
    void Start()
    {
        difficulty = GameObject.Find("DifficultyData").transform.position.y;
        // Puts the object back at x and z of 0 while keeping the y value that carries the
        // difficulty.
        GameObject.Find("DifficultyData").transform.position = new Vector3(0, difficulty, 0);
        option1 = PlayerPrefs.GetInt("Option1");
        option4 = PlayerPrefs.GetInt("Option4");
        language = PlayerPrefs.GetInt("Language");
        // Colour indices run from 0 to 6. An unset key reads as 0, which gives a black player and
        // a red obstacle, and any other value leaves the material colour as it was.
        if (PlayerPrefs.GetInt("Player") == 0)
        {
            player_.color = Color.black;
        }
        if (PlayerPrefs.GetInt("Player") == 1)
        {
            player_.color = Color.blue;
        }
        if (PlayerPrefs.GetInt("Player") == 2)
        {
            player_.color = Color.green;
        }
        if (PlayerPrefs.GetInt("Player") == 3)
        {
            player_.color = Color.grey;
        }
        if (PlayerPrefs.GetInt("Player") == 4)
        {
            player_.color = Color.red;
        }
        if (PlayerPrefs.GetInt("Player") == 5)
        {
            player_.color = Color.white;
        }
        if (PlayerPrefs.GetInt("Player") == 6)
        {
            player_.color = Color.yellow;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 0)
        {
            obstacle_.color = Color.red;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 1)
        {
            obstacle_.color = Color.blue;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 2)
        {
            obstacle_.color = Color.green;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 3)
        {
            obstacle_.color = Color.grey;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 4)
        {
            obstacle_.color = Color.black;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 5)
        {
            obstacle_.color = Color.white;
        }
        if (PlayerPrefs.GetInt("Obstacle") == 6)
        {
            obstacle_.color = Color.yellow;
        }
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        // Mode 1 reverses steering for good, modes 2, 3 and 4 flip it every 5, 3 and 1 seconds,
        // and mode 0 keeps normal steering.
        if (option4 == 1)
        {
            option4_1 = -1;
        }
        if (option4 == 2)
        {
            timeOption4 += Time.deltaTime;
            if (timeOption4 >= 5)
            {
                option4_1 = -option4_1;
                // Subtracting the period keeps the overshoot, so a timer at 5.02 carries 0.02 into
                // the next period and flips stay on schedule.
                timeOption4 -= 5;
            }
        }
        if (option4 == 3)
        {
            timeOption4 += Time.deltaTime;
            if (timeOption4 >= 3)
            {
                option4_1 = -option4_1;
                timeOption4 -= 3;
            }
        }
        if (option4 == 4)
        {
            timeOption4 += Time.deltaTime;
            if (timeOption4 >= 1)
            {
                option4_1 = -option4_1;
                timeOption4 -= 1;
            }
        }
        if (option4 == 5)
        {
            int i = 0;
            timeOption4 += Time.deltaTime;
            if (timeOption4 >= 1)
            {
                // Random.Range with int bounds excludes the upper bound, so i is 0 or 1 and the
                // sign flips on about half of the one-second checks.
                i = Random.Range(0, 2);
                timeOption4 -= 1;
                if (i == 1)
                {
                    option4_1 = -option4_1;
                }
            }
        }
        if (difficulty == 1)
        {
            interval = intervalEasy;
        }
        if (difficulty == 2)
        {
            interval = intervalNormal;
        }
        if (difficulty == 3)
        {
            interval = intervalHard;
        }
        if (difficulty == 4)
        {
            interval = intervalTartarean;
        }
        if (difficulty == 5)
        {
            interval = intervalImpossible;
        }
        timeline += Time.deltaTime;
        // Each time the clock passes the threshold, speed and turn rate grow once and the
        // threshold moves on by timeIncrement. With time 10 and timeIncrement 10, steps land at
        // 10, 20 and 30 seconds.
        if (timeline > time)
        {
            time += timeIncrement;
            speed += speedIncrement;
            control += controlIncrement;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Turns at control degrees per second; with option4_1 at -1 the two arrows swap
            // directions.
            transform.Rotate(Vector3.up * Time.deltaTime * -control * option4_1);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Rotate(Vector3.up * Time.deltaTime * control * option4_1);
        }
        // Velocity points backwards along the object's forward direction, so the path follows each
        // turn.
        GetComponent<Rigidbody>().velocity = transform.forward * -speed;
        // nextObstacle advances by interval after each wave, so at most one wave spawns per
        // physics step.
        if (timeline > nextObstacle)
        {
            nextObstacle += interval;
            // The eight obstacles sit two per side of a square of half-width distance around the
            // player, each pair distance apart and offset by x. With distance 10 and x 3, the
            // right side gets z = 3 and z = -7 relative to the player.
            float x = Random.Range(0.0f, distance);
            Vector3 playerPosition = player.transform.position;
            // One random yaw is shared by all eight obstacles of a wave.
            rotation = Quaternion.Euler(0, Random.Range(0, 360), 0);
            GameObject clone1 = (GameObject)Instantiate(obstacle, new Vector3(distance, 0, x) + playerPosition, rotation);
            GameObject clone2 = (GameObject)Instantiate(obstacle, new Vector3(distance, 0, x - distance) + playerPosition, rotation);
            GameObject clone3 = (GameObject)Instantiate(obstacle, new Vector3(-distance, 0, x) + playerPosition, rotation);
            GameObject clone4 = (GameObject)Instantiate(obstacle, new Vector3(-distance, 0, x - distance) + playerPosition, rotation);
            GameObject clone5 = (GameObject)Instantiate(obstacle, new Vector3(x, 0, distance) + playerPosition, rotation);
            GameObject clone6 = (GameObject)Instantiate(obstacle, new Vector3(x - distance, 0, distance) + playerPosition, rotation);
            GameObject clone7 = (GameObject)Instantiate(obstacle, new Vector3(x, 0, -distance) + playerPosition, rotation);
            GameObject clone8 = (GameObject)Instantiate(obstacle, new Vector3(x - distance, 0, -distance) + playerPosition, rotation);
            // Parenting lets the shifts below move every spawned obstacle with one change to
            // parent.
            clone1.transform.parent = parent.transform;
            clone2.transform.parent = parent.transform;
            clone3.transform.parent = parent.transform;
            clone4.transform.parent = parent.transform;
            clone5.transform.parent = parent.transform;
            clone6.transform.parent = parent.transform;
            clone7.transform.parent = parent.transform;
            clone8.transform.parent = parent.transform;
        }
        //Store the current position to the local vector3 "pos"
        Vector3 pos = transform.position;
        float x1 = pos.x;
        float z1 = pos.z;
        // When x reaches xmax, the object and the obstacle parent both move back by xmax, so their
        // relative positions are unchanged. With xmax 100, x = 100 becomes 0.
        if (x1 >= xmax)
        {
            transform.position = pos - new Vector3(xmax, 0, 0);
            parent.transform.position = parent.transform.position - new Vector3(xmax, 0, 0);
        }
        if (x1 <= -xmax)
        {
            transform.position = pos + new Vector3(xmax, 0, 0);
            parent.transform.position = parent.transform.position + new Vector3(xmax, 0, 0);
        }
        // The z checks start from the transform as already shifted on x, so a corner crossing
        // moves back on both axes in one step.
        if (z1 >= zmax)
        {
            transform.position = transform.position - new Vector3(0, 0, zmax);
            parent.transform.position = parent.transform.position - new Vector3(0, 0, zmax);
        }
        if (z1 <= -zmax)
        {
            transform.position = transform.position + new Vector3(0, 0, zmax);
            parent.transform.position = parent.transform.position + new Vector3(0, 0, zmax);
        }
        // Modes 1 to 3 roll the camera at 30, 80 and 200 degrees per second, and modes 4 to 6 roll
        // it at the same rates the other way.
        if (option1 == 1)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * 30);
        }
        if (option1 == 2)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * 80);
        }
        if (option1 == 3)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * 200);
        }
        if (option1 == 4)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * -30);
        }
        if (option1 == 5)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * -80);
        }
        if (option1 == 6)
        {
            mainCamera.transform.Rotate(Vector3.forward * Time.deltaTime * -200);
        }
    }
    void OnGUI()
    {
        // Two full-height strips at the screen edges, each 3/10 of the screen height wide; at 1080
        // pixels tall they are 324 pixels wide.
        left.height = Screen.height;
        left.width = Screen.height * 3 / 10;
        left.x = 0;
        left.y = 0;
        right.height = Screen.height;
        right.width = Screen.height * 3 / 10;
        right.x = Screen.width - Screen.height * 3 / 10;
        right.y = 0;
        // With reversed steering the rects are swapped but the styles are not. The left_ graphic
        // is then drawn on the right strip and still turns by -control.
        if (option4_1 == 1)
        {
            if (GUI.RepeatButton(left, string.Empty, left_))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * -control);
            }
            if (GUI.RepeatButton(right, string.Empty, right_))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * control);
            }
        }
        else
        {
            if (GUI.RepeatButton(right, string.Empty, left_))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * -control);
            }
            if (GUI.RepeatButton(left, string.Empty, right_))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * control);
            }
        }
    }
}
