/*
 * Keeps the object at target's position plus a world offset, with forward pointing down and
 * turning only with target's yaw.
 */
using UnityEngine;

public class Shadow : MonoBehaviour
{

    public Transform target;
    public Vector3 offset;
    void Start()
    {

    }

    void LateUpdate()
    {
        transform.position = target.position + offset;
        transform.eulerAngles = new Vector3(90, target.eulerAngles.y, 0);
    }
}
