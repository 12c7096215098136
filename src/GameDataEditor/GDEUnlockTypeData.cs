using System;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A way to unlock (schema UnlockType); the record key names it, e.g. "Coin" or "WatchAd".
	/// </summary>
	[Serializable]
	public class GDEUnlockTypeData : IGDEData
	{
		public GDEUnlockTypeData() : base()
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
