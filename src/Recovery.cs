/*
 * Destroys any object whose collider stays inside this object's trigger volume.
 */
using UnityEngine;

public class Recovery : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        Destroy(other.gameObject);
    }
}
