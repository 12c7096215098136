/*
 * Declares contracts for group-path attributes, singletons that merge a duplicate instance, and
 * pooled objects told before a push and after a pop.
 */
namespace FluffyUnderware.DevTools
{
    public interface IDTGroupParsingAttribute
    {
        string Path { get; }
    }

    public interface IDTSingleton
    {
        void MergeDoubleLoaded(IDTSingleton newInstance);
    }

    public interface IPoolable
    {
        void OnBeforePush();
        void OnAfterPop();
    }
}
