// Stand-in for the Game Data Editor runtime: the data table loaded from Resources and the saved values kept in PlayerPrefs.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// The table is one JSON object of records, { "recordKey": { "_gdeSchema": "Schema", "field": value, ... }, ... },
    /// read into dictionaries whose values are string, int, float, bool, List&lt;object&gt; or Dictionary&lt;string,object&gt;.
    /// A saved value lives in PlayerPrefs under "recordKey_field"; a reference saves the referenced record's key,
    /// a list of references saves a JSON array of keys.
    /// </summary>
    public static class GDEDataManager
    {
        const string SchemaField = "_gdeSchema";

        public static Dictionary<string, object> DataDictionary = new Dictionary<string, object>();

        public static bool Init(string dataFileName)
        {
            TextAsset asset = Resources.Load<TextAsset>(dataFileName);
            if (asset == null)
            {
                Debug.LogError("GDEDataManager: no data file " + dataFileName);
                return false;
            }
            JsonDocumentOptions options = new JsonDocumentOptions();
            options.AllowTrailingCommas = true;
            options.CommentHandling = JsonCommentHandling.Skip;
            using (JsonDocument doc = JsonDocument.Parse(asset.text, options))
            {
                DataDictionary = (Dictionary<string, object>)FromJson(doc.RootElement);
            }
            return true;
        }

        static object FromJson(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        dict[p.Name] = FromJson(p.Value);
                    }
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        list.Add(FromJson(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    int i;
                    if (e.TryGetInt32(out i))
                    {
                        return i;
                    }
                    return (float)e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object value;
            DataDictionary.TryGetValue(key, out value);
            data = value as Dictionary<string, object>;
            return data != null;
        }

        /// <summary>The keys of the records of one schema, in file order.</summary>
        public static bool GetAllDataKeysBySchema(string schema, out List<string> keys)
        {
            keys = new List<string>();
            foreach (KeyValuePair<string, object> pair in DataDictionary)
            {
                Dictionary<string, object> record = pair.Value as Dictionary<string, object>;
                string recordSchema;
                if (record != null && record.TryGetString(SchemaField, out recordSchema) && recordSchema == schema)
                {
                    keys.Add(pair.Key);
                }
            }
            return keys.Count > 0;
        }

        /// <summary>Forgets the saved value of a record's field, so the table value holds again.</summary>
        public static void ResetToDefault(string itemKey, string fieldName)
        {
            PlayerPrefs.DeleteKey(itemKey + "_" + fieldName);
        }

        public static string GetString(string key, string defVal)
        {
            return PlayerPrefs.GetString(key, defVal);
        }

        public static void SetString(string key, string val)
        {
            PlayerPrefs.SetString(key, val);
        }

        public static int GetInt(string key, int defVal)
        {
            return PlayerPrefs.GetInt(key, defVal);
        }

        public static void SetInt(string key, int val)
        {
            PlayerPrefs.SetInt(key, val);
        }

        public static float GetFloat(string key, float defVal)
        {
            return PlayerPrefs.GetFloat(key, defVal);
        }

        public static void SetFloat(string key, float val)
        {
            PlayerPrefs.SetFloat(key, val);
        }

        public static bool GetBool(string key, bool defVal)
        {
            return PlayerPrefs.GetInt(key, defVal ? 1 : 0) == 1;
        }

        public static void SetBool(string key, bool val)
        {
            PlayerPrefs.SetInt(key, val ? 1 : 0);
        }

        /// <summary>The record whose key is saved, or defVal when nothing is saved.</summary>
        public static T GetCustom<T>(string key, T defVal) where T : IGDEData, new()
        {
            string recordKey = PlayerPrefs.GetString(key, null);
            if (recordKey == null)
            {
                return defVal;
            }
            if (recordKey == string.Empty)
            {
                return null;
            }
            if (defVal != null && defVal.Key == recordKey)
            {
                return defVal;
            }
            return LoadRecord<T>(recordKey);
        }

        public static void SetCustom<T>(string key, T val) where T : IGDEData
        {
            PlayerPrefs.SetString(key, val == null ? string.Empty : val.Key);
        }

        public static List<T> GetCustomList<T>(string key, List<T> defVal) where T : IGDEData, new()
        {
            string saved = PlayerPrefs.GetString(key, null);
            if (saved == null)
            {
                return defVal;
            }
            List<T> list = new List<T>();
            foreach (string recordKey in JsonSerializer.Deserialize<List<string>>(saved))
            {
                list.Add(LoadRecord<T>(recordKey));
            }
            return list;
        }

        public static void SetCustomList<T>(string key, List<T> val) where T : IGDEData
        {
            List<string> keys = new List<string>();
            if (val != null)
            {
                foreach (T item in val)
                {
                    keys.Add(item.Key);
                }
            }
            PlayerPrefs.SetString(key, JsonSerializer.Serialize(keys));
        }

        /// <summary>A new object of the record: table and saved values when the table has it, else saved values only.</summary>
        internal static T LoadRecord<T>(string recordKey) where T : IGDEData, new()
        {
            T data = new T();
            Dictionary<string, object> record;
            if (Get(recordKey, out record))
            {
                data.LoadFromDict(recordKey, record);
            }
            else
            {
                data.LoadFromSavedData(recordKey);
            }
            return data;
        }
    }
}
