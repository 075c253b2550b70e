using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;        //Allows us to use Arrays
using System.Collections.Generic; //Allows us to use Lists.

/// <summary>
/// Moves an obstacle along its right axis, raising its speed by speedIncrement once every
/// timeIncrement seconds.
/// </summary>
public class ObstacleSpeed1 : MonoBehaviour
{
    public float speed;
    public float speedIncrement;
    public float time;
    public float timeIncrement;
    public float timeline;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timeline += Time.deltaTime;
        if (timeline > time)
        {
            time += timeIncrement;
            speed += speedIncrement;
            // Velocity changes only at these steps, so the obstacle stays still until timeline
            // first passes time.
            GetComponent<Rigidbody>().velocity = transform.right * speed;
        }
    }
}
