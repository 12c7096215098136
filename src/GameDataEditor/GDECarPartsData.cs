/*
 * Holds only the key of a CarParts record; both loaders store that key and read no fields.
 */
using System;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A car part (schema CarParts).
	/// </summary>
	[Serializable]
	public class GDECarPartsData : IGDEData
	{
		public GDECarPartsData() : base()
		{
			_key = string.Empty;
		}

		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			_key = dataKey;
		}

		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
		}
	}
}
