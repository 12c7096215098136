/*
 * Places the object at an offset in positionTarget's local space, aims it at target, then adds an
 * extra rotation, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookTarget : MonoBehaviour
{
    public Transform target;
    public Transform positionTarget;
    public Vector3 positionOffset;

    public Vector3 rotateOffeset;
    void Start()
    {

    }

    void Update()
    {
        transform.position = positionTarget.TransformPoint(positionOffset);
        transform.LookAt(target);
        transform.Rotate(rotateOffeset);
    }
}
