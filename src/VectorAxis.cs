using UnityEngine;

/// <summary>
/// Reads and writes one component of a Vector3 chosen by an Axis value.
/// </summary>
public static class VectorAxis
{
    public enum Axis
    {
        X, Y, Z
    }

    public static float GetValue(Vector3 v, Axis axis)
    {
        switch (axis)
        {
            case Axis.X:
                return v.x;
            case Axis.Y:
                return v.y;
            default:
                return v.z;
        }
    }

    public static void SetValue(ref Vector3 v, Axis axis, float value)
    {
        switch (axis)
        {
            case Axis.X:
                v.x = value;
                break;
            case Axis.Y:
                v.y = value;
                break;
            default:
                v.z = value;
                break;
        }
    }

    /// <summary>
    /// Adds delta to the chosen component.
    /// </summary>
    public static void AdjustValue(ref Vector3 v, Axis axis, float delta)
    {
        SetValue(ref v, axis, GetValue(v, axis) + delta);
    }
}
