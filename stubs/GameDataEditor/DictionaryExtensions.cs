// Stand-in for the Game Data Editor runtime: typed reads of the values of a data record.
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// Each TryGet gives false and the default value when the key is absent or holds another kind of value.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static bool TryGetString<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, out string value)
        {
            value = Find(dict, key) as string;
            return value != null;
        }

        public static bool TryGetInt<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, out int value)
        {
            object o = Find(dict, key);
            if (o is int)
            {
                value = (int)o;
                return true;
            }
            if (o is float)
            {
                value = (int)(float)o;
                return true;
            }
            value = 0;
            return false;
        }

        public static bool TryGetFloat<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, out float value)
        {
            object o = Find(dict, key);
            if (o is float)
            {
                value = (float)o;
                return true;
            }
            if (o is int)
            {
                value = (int)o;
                return true;
            }
            value = 0f;
            return false;
        }

        public static bool TryGetBool<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, out bool value)
        {
            object o = Find(dict, key);
            value = o is bool && (bool)o;
            return o is bool;
        }

        /// <summary>
        /// The value is either a record key (a reference: that record is loaded) or the record itself,
        /// whose key is then the given key. The record's table values are read when the table has it,
        /// its saved values in any case.
        /// </summary>
        public static bool TryGetCustom<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out T value) where T : IGDEData, new()
        {
            object o = Find(dict, key);
            Dictionary<string, object> record = o as Dictionary<string, object>;
            if (record != null)
            {
                value = new T();
                value.LoadFromDict(key.ToString(), record);
                return true;
            }
            string recordKey = o as string;
            value = recordKey == null ? null : GDEDataManager.LoadRecord<T>(recordKey);
            return value != null;
        }

        /// <summary>The value is a list of record keys; each record is loaded as TryGetCustom does.</summary>
        public static bool TryGetCustomList<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out List<T> value) where T : IGDEData, new()
        {
            List<object> keys = Find(dict, key) as List<object>;
            if (keys == null)
            {
                value = null;
                return false;
            }
            value = new List<T>();
            foreach (object recordKey in keys)
            {
                value.Add(GDEDataManager.LoadRecord<T>((string)recordKey));
            }
            return true;
        }

        static object Find<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key)
        {
            TValue value;
            if (dict != null && dict.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
