/// <summary>
/// The steering mode chosen by the player: on-screen buttons (the default) or tilting the phone,
/// which CarInput reads from Input.acceleration.x.
/// </summary>
public static class ControlTypes
{
    public enum Type
    {
        Button, Tilt
    }

    public static Type nowControlType = Type.Button;
}
