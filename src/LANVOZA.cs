using UnityEngine;

/// <summary>
/// Platform checks. In the editor the car is driven from the keyboard; on a phone from the
/// on-screen buttons, swipes and tilt.
/// </summary>
public static class LANVOZA
{
    public static bool IsInEditor()
    {
        return Application.isEditor;
    }
}
