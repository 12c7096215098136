/*
 * Declares metadata that can blend toward another ICurvyMetadata by factor f, returning an object
 * or, in the generic form, a typed U.
 */
namespace FluffyUnderware.Curvy
{
    public interface ICurvyInterpolatableMetadata : ICurvyMetadata
    {
        object Value { get; }
        object InterpolateObject(ICurvyMetadata b, float f);
    }

    public interface ICurvyInterpolatableMetadata<U> : ICurvyMetadata, ICurvyInterpolatableMetadata
    {
        U Interpolate(ICurvyMetadata b, float f);
    }
}
