/*
 * Holds one item type's TypeName, tied to an item key, and keeps it in step with saved data stored
 * under the composite key "<key>_TypeName". Loading reads the value from an optional dictionary
 * first, then re-reads saved data. Setting TypeName writes through to saved data under that same
 * key, and the reset methods restore defaults before reloading.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	[Serializable] // Must be serializable to support Prefabs when game is not running
	public class GDEItemTypeData : IGDEData, IGDEPropertyTypeName
	{
		public GDEItemTypeData() : base()
		{
			_key = string.Empty;
		}

		public GDEItemTypeData( string key ) : base()
		{
			_key = key;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		string _TypeName;
		#endregion

		#region Accessor

		#region TypeName
		static string TypeNameKey = "TypeName";
		public string TypeName
		{
			get{ return _TypeName; }
			set
			{
				// Skips the storage write when the value has not changed.
				if ( _TypeName != value )
				{
					_TypeName = value;
					GDEDataManager.SetString( _key + "_" + TypeNameKey, _TypeName );
				}
			}
		}
		#endregion

		#endregion

		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData( dataKey );
			}
			else
			{
				dict.TryGetString( TypeNameKey, out _TypeName );

				LoadFromSavedData( dataKey );
			}
		}

		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_TypeName = GDEDataManager.GetString( _key + "_" + TypeNameKey, _TypeName );
		}

		public void Reset_TypeName()
		{
			GDEDataManager.ResetToDefault( _key, TypeNameKey );
			Dictionary<string,object> data;
			GDEDataManager.Get( _key, out data );
			data.TryGetString( TypeNameKey, out _TypeName );
		}

		public void ResetAll()
		{
			GDEDataManager.ResetToDefault( _key, TypeNameKey );
			Dictionary<string,object> data;
			GDEDataManager.Get( _key, out data );
			LoadFromDict( _key, data );
		}
	}
}
