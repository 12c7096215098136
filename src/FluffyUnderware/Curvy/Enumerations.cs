/*
 * Declares the Curvy option enums. Most count from 0 in declaration order, so their first member
 * is the default; ConnectionHeadingEnum and the two Bezier mode enums set explicit values instead.
 */
namespace FluffyUnderware.Curvy
{
    public enum ConnectionHeadingEnum
    {
        /// <summary>
        /// Minus, Sharp and Plus cast to -1, 0 and 1; Auto is 2, and Sharp is the zero default.
        /// </summary>
        Minus = -1,
        Sharp = 0,
        Plus = 1,
        Auto = 2
    }

    public enum CurvyAdvBezierModeEnum
    {
        /// <summary>
        /// Values are single bits with 4 skipped, so Direction | Length gives 3; with no Flags
        /// attribute, ToString prints that 3 as a plain number.
        /// </summary>
        None = 0,
        Direction = 1,
        Length = 2,
        Combine = 8
    }

    public enum CurvyBezierModeEnum
    {
        None = 0,
        Direction = 1,
        Length = 2,
        /// <summary>
        /// Connections uses 4, the value CurvyAdvBezierModeEnum skips, so the members the two types
        /// share have equal values.
        /// </summary>
        Connections = 4,
        Combine = 8
    }

    public enum CurvyClamping
    {
        Clamp,
        Loop,
        PingPong
    }

    public enum CurvyInterpolation
    {
        Linear,
        CatmullRom,
        TCB,
        Bezier
    }

    public enum CurvyOrientation
    {
        None,
        Dynamic,
        Static
    }

    public enum CurvyOrientationSwirl
    {
        None,
        Segment,
        AnchorGroup,
        AnchorGroupAbs
    }

    public enum CurvyPlane
    {
        XY,
        XZ,
        YZ
    }

    public enum CurvyPositionMode
    {
        Relative,
        WorldUnits
    }

    public enum CurvyRepeatingOrderEnum
    {
        Random,
        Row
    }

    public enum CurvyUpdateMethod
    {
        Update,
        LateUpdate,
        FixedUpdate
    }

    public enum OrientationAxisEnum
    {
        Up,
        Down,
        Forward,
        Backward,
        Left,
        Right
    }

    public enum OrientationModeEnum
    {
        None,
        Orientation,
        Tangent
    }
}
