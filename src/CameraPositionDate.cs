/*
 * Holds tunable camera placement values as inspector fields: distance, height, damping, angle,
 * whether to fix to the target, and an offset. It has no logic of its own.
 */
using UnityEngine;
using ExtensityMethodLibrary;
using System;
using DarkTonic.MasterAudio;

[System.Serializable]
public class CameraPositionDate : MonoBehaviour
{
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public float angle = 0;
    public bool fixedToTarget = false;
    public Vector3 positionOffset = new Vector3(0, 0, 0);
}
