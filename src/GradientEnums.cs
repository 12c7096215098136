/// <summary>
/// Declares gradient direction and mode options; Vertical and Global are the zero defaults.
/// </summary>
public enum GradientDir
{
    Vertical,
    Horizontal,
    DiagonalLeftToRight,
    DiagonalRightToLeft
}

public enum GradientMode
{
    Global,
    Local
}
