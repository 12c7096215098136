/*
 * Calls SubCarSpeed with speedLimit whenever a collider tagged CarBody enters its trigger.
 */
using UnityEngine;

public class SpeedLimit : MonoBehaviour
{
    public float speedLimit = 40;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "CarBody")
        {
            InGame.single.SubCarSpeed(speedLimit);
        }
    }
}
