/*
 * Declares generator options for collider, aspect, reference mode, UV axis and yes/no/auto; their
 * zero defaults are None, Off, Source, U and Yes.
 */
namespace FluffyUnderware.Curvy.Generator
{
    public enum CGColliderEnum
    {
        None,
        Mesh,
        Box,
        Sphere
    }

    public enum CGKeepAspectMode
    {
        Off,
        ScaleU,
        ScaleV
    }

    public enum CGReferenceMode
    {
        Source,
        Self
    }

    public enum CGUVEnum
    {
        U,
        V
    }

    public enum CGYesNoAuto
    {
        Yes,
        No,
        Auto
    }
}
