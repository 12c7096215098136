namespace FluffyUnderware.Curvy.Utils
{
    /// <summary>
    /// Declares the serialization space choices: World, which is 0 and the default, Self or
    /// WorldSpline.
    /// </summary>
    public enum CurvySerializationSpace
    {
        World,
        Self,
        WorldSpline
    }
}
