/// <summary>
/// Declares independent mode enums for spline connection, hollow pivot, segment extrusion, normals,
/// point direction, section UV layout and UV repeat direction. No member has an explicit value, so
/// each counts from 0 and its first member is the default.
/// </summary>
public enum CurvySplineConnectorType
{
    LastConnectFirst,
    FirstConnectFirst,
    LastConnectLast
}

public enum HollowPivot
{
    VertesCenter,
    LocalPivot,
    WorldPivot
}

public enum MeshSegmentExtrusion
{
    FixedF,
    FixedDistance,
    Adaptive,
    SegmentPoint
}

public enum NormalDirection
{
    None,
    Front,
    Back,
    Both
}

public enum PointDirectionType
{
    PointDirection,
    /// <summary>
    /// Names keep their spelling as written; Unity stores enum fields by number, so renaming a
    /// member keeps saved choices but reordering members changes them.
    /// </summary>
    CaculateDirection,
    TangentDirection
}

public enum SectionHorizontalUvAlign
{
    Left,
    Middle,
    Right
}

public enum SectionHorizontalUvMode
{
    StretchingFill,
    FixLength,
    Custom
}

public enum SectionVerticalUvMode
{
    VerticsPostion,
    ControlPointPosition,
    VerticsAndControlPointPosition
}

public enum UVRepeatDirection
{
    Horizontal,
    Vertical
}
