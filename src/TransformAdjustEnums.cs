/// <summary>
/// Declares options for adjusting a transform: the arithmetic, the space and the target property.
/// </summary>
public enum TransformAdjustCalculation
{
    Addition,
    multiply,
    Divide,
    SetValue
}

public enum TransformAdjustSpace
{
    World,
    Self,
    Local
}

public enum TransformProperties
{
    Position,
    Rotaition,
    Scale
}
