// Stand-in for the Game Data Editor runtime: the abstract base of the generated data classes.
using System.Collections.Generic;

namespace GameDataEditor
{
    public abstract class IGDEData
    {
        protected string _key;

        public string Key { get { return _key; } }

        /// <summary>Reads the record's table values, then the saved values over them.</summary>
        public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);

        /// <summary>Reads the saved values of the record; a field with no saved value keeps its current value.</summary>
        public abstract void LoadFromSavedData(string dataKey);
    }
}
