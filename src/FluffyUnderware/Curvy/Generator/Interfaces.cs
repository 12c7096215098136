/*
 * Declares generator contracts: resource collections, loaders that create and destroy Components
 * for a module, and processors that answer slot data requests, which IOnRequestPath extends with a
 * path length and a closed flag.
 */
using UnityEngine;

namespace FluffyUnderware.Curvy.Generator
{
    public interface ICGResourceCollection
    {
        int Count { get; }
        Component[] ItemsArray { get; }
    }

    public interface ICGResourceLoader
    {
        Component Create(CGModule module, string context);
        void Destroy(CGModule module, Component obj, string context, bool kill);
    }

    public interface IExternalInput
    {
        bool SupportsIPE { get; }
    }

    public interface IOnRequestPath : IOnRequestProcessing
    {
        float PathLength { get; }
        bool PathIsClosed { get; }
    }

    public interface IOnRequestProcessing
    {
        /// <summary>
        /// Because requests is params, a call with no parameters passes an empty array, not null.
        /// </summary>
        CGData[] OnSlotDataRequest(CGModuleInputSlot requestedBy, CGModuleOutputSlot requestedSlot, params CGDataRequestParameter[] requests);
    }
}
