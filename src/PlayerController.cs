/*
 * Each frame reads the attached Rigidbody's velocity and compares its x and y against 1.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    void Update()
    {
        Vector3 presentVelocity = GetComponent<Rigidbody>().velocity;
        if (presentVelocity.x < 1f)
            if (presentVelocity.y < 1f)
            {
            }
    }
}
