using System.Collections.Generic;
using System.Linq;
using GameDataEditor;

/// <summary>
/// Lookups of game data records by key and by schema, and searches in lists of loaded records.
/// The schema of a data class is its name without "GDE" and "Data": GDELevelDataData reads "LevelData".
/// </summary>
public static class GDEDataExtensions
{
    /// <summary>The record loaded as T (table and saved values), or null when the table has no such key.</summary>
    public static T TryGetCustom<T>(string key) where T : IGDEData, new()
    {
        T data;
        Main.Sington().GetGameDate().TryGetCustom(key, out data);
        return data;
    }

    public static bool TryGetCustom<T>(string key, out T data) where T : IGDEData, new()
    {
        data = TryGetCustom<T>(key);
        return data != null;
    }

    /// <summary>The element with this key, or null.</summary>
    public static T TryGetCustom<T>(this List<T> list, string key) where T : IGDEData
    {
        int i = list.GetElementIndex(key);
        return i == -1 ? null : list[i];
    }

    /// <summary>True for null, and for data whose key has no record in the table (e.g. a level past the last one).</summary>
    public static bool IsNullOrEmpty<T>(this T data) where T : IGDEData
    {
        return data == null || string.IsNullOrEmpty(data.Key) || !Main.Sington().GetGameDate().ContainsKey(data.Key);
    }

    /// <summary>The keys of all records of T's schema, in table order.</summary>
    public static IEnumerable<string> GetKeysList<T>() where T : IGDEData
    {
        Main.Sington();
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(SchemaOf<T>(), out keys);
        return keys;
    }

    /// <summary>All records of T's schema, ordered by the number their key ends with (car2 before car10).</summary>
    public static List<T> GetDataList<T>() where T : IGDEData, new()
    {
        return GetKeysList<T>().OrderBy(KeyNumber).Select(key => TryGetCustom<T>(key)).ToList();
    }

    /// <summary>Index of the element with this key, or -1.</summary>
    public static int GetElementIndex<T>(this List<T> list, string key) where T : IGDEData
    {
        return list.FindIndex(x => x != null && x.Key == key);
    }

    /// <summary>
    /// Index of this element, or of the element loaded from the same record (another object with the
    /// same key), or -1.
    /// </summary>
    public static int GetElementIndex<T>(this List<T> list, T item) where T : IGDEData
    {
        int i = list.IndexOf(item);
        return i != -1 || item == null ? i : list.GetElementIndex(item.Key);
    }

    static string SchemaOf<T>()
    {
        string name = typeof(T).Name;
        return name.Substring(3, name.Length - 3 - 4);
    }

    static int KeyNumber(string key)
    {
        int start = key.Length;
        while (start > 0 && char.IsDigit(key[start - 1]))
        {
            start--;
        }
        return start == key.Length ? 0 : int.Parse(key.Substring(start));
    }
}
