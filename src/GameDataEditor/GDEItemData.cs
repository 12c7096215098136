/*
 * Holds one Item record: its unlock flag, three asset name strings, three stat values and an
 * unlock price record. Loading reads the table row and then lets saved entries replace it field by
 * field. Each setter saves straight to GDEDataManager under the item key, an underscore and the
 * field name, only when the new value differs. The same record type is used by GDECarData for its
 * item lists and its now and temp slots.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A car item (schema Item): a paint, wheel, engine or nitro part, with its stat bonuses, textures,
	/// icon and unlock price.
	/// </summary>
	[Serializable]
	public class GDEItemData : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyResouce,
		IGDEPropertyResouceNormalMap, IGDEPropertySpeed, IGDEPropertyStabilize, IGDEPropertyNos,
		IGDEPropertyUnLockItem
	{
		/// <summary>
		/// The key is empty until LoadFromDict or LoadFromSavedData sets it.
		/// </summary>
		public GDEItemData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		bool _isunlock;
		/// <summary>
		/// These three fields are plain strings here; they are read and saved like any other
		/// string, and this class loads nothing that they name.
		/// </summary>
		[SerializeField]
		string _icon;
		[SerializeField]
		string _resouce;
		[SerializeField]
		string _resouceNormalMap;
		/// <summary>
		/// Uses the same field names as the car's stats but is saved under the item's own key, so
		/// an item value and a car value never overwrite each other.
		/// </summary>
		[SerializeField]
		float _speed;
		[SerializeField]
		float _stabilize;
		[SerializeField]
		float _nos;
		[SerializeField]
		GDEUnLockItemData _unLockItem;
		#endregion

		#region Accessor

		#region isunlock
		static string isunlockKey = "isunlock";
		/// <summary>
		/// Setting isunlock to a new value saves it at once under the item key followed by
		/// _isunlock.
		/// </summary>
		public bool isunlock
		{
			get{ return _isunlock; }
			set
			{
				if ( _isunlock != value )
				{
					_isunlock = value;
					GDEDataManager.SetBool( _key + "_" + isunlockKey, _isunlock );
				}
			}
		}
		#endregion

		#region icon
		static string iconKey = "icon";
		public string icon
		{
			get{ return _icon; }
			set
			{
				// String != compares contents, so writing back an equal string makes no save call.
				if ( _icon != value )
				{
					_icon = value;
					GDEDataManager.SetString( _key + "_" + iconKey, _icon );
				}
			}
		}
		#endregion

		#region resouce
		static string resouceKey = "resouce";
		public string resouce
		{
			get{ return _resouce; }
			set
			{
				if ( _resouce != value )
				{
					_resouce = value;
					GDEDataManager.SetString( _key + "_" + resouceKey, _resouce );
				}
			}
		}
		#endregion

		#region resouceNormalMap
		static string resouceNormalMapKey = "resouceNormalMap";
		public string resouceNormalMap
		{
			get{ return _resouceNormalMap; }
			set
			{
				if ( _resouceNormalMap != value )
				{
					_resouceNormalMap = value;
					GDEDataManager.SetString( _key + "_" + resouceNormalMapKey, _resouceNormalMap );
				}
			}
		}
		#endregion

		#region speed
		static string speedKey = "speed";
		public float speed
		{
			get{ return _speed; }
			set
			{
				if ( _speed != value )
				{
					_speed = value;
					GDEDataManager.SetFloat( _key + "_" + speedKey, _speed );
				}
			}
		}
		#endregion

		#region stabilize
		static string stabilizeKey = "stabilize";
		public float stabilize
		{
			get{ return _stabilize; }
			set
			{
				if ( _stabilize != value )
				{
					_stabilize = value;
					GDEDataManager.SetFloat( _key + "_" + stabilizeKey, _stabilize );
				}
			}
		}
		#endregion

		#region nos
		static string nosKey = "nos";
		public float nos
		{
			get{ return _nos; }
			set
			{
				if ( _nos != value )
				{
					_nos = value;
					GDEDataManager.SetFloat( _key + "_" + nosKey, _nos );
				}
			}
		}
		#endregion

		#region unLockItem
		static string unLockItemKey = "unLockItem";
		public GDEUnLockItemData unLockItem
		{
			get{ return _unLockItem; }
			set
			{
				if ( _unLockItem != value )
				{
					_unLockItem = value;
					// The unlock price record is stored through SetCustom under the item's key.
					GDEDataManager.SetCustom( _key + "_" + unLockItemKey, _unLockItem );
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Table values are read first and saved values second, so anything the player changed
		/// survives a reload of the table.
		/// </summary>
		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			_key = dataKey;
			if (dict == null)
			{
				// With no table row, only saved entries can change the fields.
				LoadFromSavedData( dataKey );
			}
			else
			{
				dict.TryGetBool( isunlockKey, out _isunlock );
				dict.TryGetString( iconKey, out _icon );
				dict.TryGetString( resouceKey, out _resouce );
				dict.TryGetString( resouceNormalMapKey, out _resouceNormalMap );
				dict.TryGetFloat( speedKey, out _speed );
				dict.TryGetFloat( stabilizeKey, out _stabilize );
				dict.TryGetFloat( nosKey, out _nos );
				dict.TryGetCustom( unLockItemKey, out _unLockItem );

				// Saved entries replace the table values just read.
				LoadFromSavedData( dataKey );
			}
		}

		/// <summary>
		/// Resets _key and passes each field's current value as the fallback, so fields without a
		/// saved entry keep what they held; it can be called on its own with just a key.
		/// </summary>
		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_isunlock = GDEDataManager.GetBool( _key + "_" + isunlockKey, _isunlock );
			_icon = GDEDataManager.GetString( _key + "_" + iconKey, _icon );
			_resouce = GDEDataManager.GetString( _key + "_" + resouceKey, _resouce );
			_resouceNormalMap = GDEDataManager.GetString( _key + "_" + resouceNormalMapKey, _resouceNormalMap );
			_speed = GDEDataManager.GetFloat( _key + "_" + speedKey, _speed );
			_stabilize = GDEDataManager.GetFloat( _key + "_" + stabilizeKey, _stabilize );
			_nos = GDEDataManager.GetFloat( _key + "_" + nosKey, _nos );
			_unLockItem = GDEDataManager.GetCustom( _key + "_" + unLockItemKey, _unLockItem );
		}
	}
}
