/*
 * Abstract generic base whose JSON conversion returns an empty string one way and T's default
 * value the other.
 */
using UnityEngine;

namespace FluffyUnderware.Curvy.Utils
{
    /// <summary>
    /// Provides Serialization of Curvy object
    /// </summary>
    public abstract class SerializedCurvyObject<T>
    {
        protected SerializedCurvyObject()
        {
        }

        public string ToJson()
        {
            return string.Empty;
        }

        /// <summary>
        /// The json argument is never read, so null and any string both give default(T), which is
        /// null for reference types.
        /// </summary>
        public static T FromJson(string json)
        {
            return default(T);
        }
    }
}
