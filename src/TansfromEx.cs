using UnityEngine;

/// <summary>
/// Transform helpers: world position and Euler angle components set one at a time.
/// </summary>
public static class TansfromEx
{
    /// <summary>
    /// The transform's world position with y replaced.
    /// </summary>
    public static Vector3 GetPositionByChangeY(Transform t, float y)
    {
        Vector3 position = t.position;
        position.y = y;
        return position;
    }

    /// <summary>
    /// Moves the world position the fraction k of the way to the target.
    /// </summary>
    public static void LerpPosition(this Transform t, Vector3 to, float k)
    {
        t.position = Vector3.Lerp(t.position, to, k);
    }

    public static void SetPY(this Transform t, float y)
    {
        t.position = GetPositionByChangeY(t, y);
    }

    /// <summary>
    /// Sets the world Euler angle about x (pitch), keeping the other two.
    /// </summary>
    public static void SetRX(this Transform t, float x)
    {
        Vector3 angles = t.eulerAngles;
        angles.x = x;
        t.eulerAngles = angles;
    }

    /// <summary>
    /// Sets the world Euler angle about z (roll), keeping the other two.
    /// </summary>
    public static void SetRZ(this Transform t, float z)
    {
        Vector3 angles = t.eulerAngles;
        angles.z = z;
        t.eulerAngles = angles;
    }
}
