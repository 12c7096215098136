/*
 * Holds one Car record and the player's changes to it. Loading reads the designer's table values
 * from a dictionary first, then lets any saved value replace each field, so saved progress wins
 * over the table. Each setter writes its new value straight to GDEDataManager under the record key
 * joined to the field name, and does so only when the value differs from the stored field. Item
 * slots and stunts are kept as custom records and lists of custom records rather than plain
 * values.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A car (schema Car): its base stats, its unlock and upgrade prices, its paint, wheel, engine and
	/// nitro items with the equipped and previewed ones, and its air stunts.
	/// </summary>
	[Serializable]
	public class GDECarData : IGDEData, IGDEPropertyIsunlock, IGDEPropertyUnLockItem, IGDEPropertyUpgradeItem,
		IGDEPropertySpeed, IGDEPropertyStabilize, IGDEPropertyNos, IGDEPropertyNowLevel, IGDEPropertyMaxLevel,
		IGDEPropertyNowNosLevel, IGDEPropertyNowEngine, IGDEPropertyTempEngine, IGDEPropertyNowNos,
		IGDEPropertyTempNos, IGDEPropertyNowpaint, IGDEPropertyTemppaint, IGDEPropertyNowwheel,
		IGDEPropertyTempwheel
	{
		/// <summary>
		/// A new object has an empty key, which GDEDataExtensions.IsNullOrEmpty reports as empty;
		/// the key is set only by LoadFromDict or LoadFromSavedData.
		/// </summary>
		public GDECarData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		/// <summary>
		/// The private fields carry SerializeField so Unity serializes them; the public properties
		/// below are the only members that save a change to GDEDataManager.
		/// </summary>
		[SerializeField]
		bool _isunlock;
		[SerializeField]
		GDEUnLockItemData _unLockItem;
		/// <summary>
		/// Has the same record type as unLockItem but is read and saved under its own name, so the
		/// two entries never share a saved value.
		/// </summary>
		[SerializeField]
		GDEUnLockItemData _upgradeItem;
		[SerializeField]
		float _speed;
		[SerializeField]
		float _stabilize;
		[SerializeField]
		float _nos;
		/// <summary>
		/// nowLevel, maxLevel and nowNosLevel are plain ints; nothing in this class keeps nowLevel
		/// within maxLevel, so any such limit must be kept by the code that sets them.
		/// </summary>
		[SerializeField]
		int _nowLevel;
		[SerializeField]
		int _maxLevel;
		[SerializeField]
		int _nowNosLevel;
		/// <summary>
		/// Each of the four item lists is handled as one custom list and saved under one key, such
		/// as car2_engine_list for the record car2.
		/// </summary>
		[SerializeField]
		List<GDEItemData> _engine_list;
		[SerializeField]
		List<GDEItemData> _nos_list;
		[SerializeField]
		List<GDEItemData> _paint_list;
		[SerializeField]
		List<GDEItemData> _wheel_list;
		/// <summary>
		/// The now and temp fields come in pairs for each of the four slots, and each is saved
		/// under its own key, so setting one of a pair never changes the other.
		/// </summary>
		[SerializeField]
		GDEItemData _nowEngine;
		[SerializeField]
		GDEItemData _tempEngine;
		[SerializeField]
		GDEItemData _nowNos;
		[SerializeField]
		GDEItemData _tempNos;
		[SerializeField]
		GDEItemData _nowpaint;
		[SerializeField]
		GDEItemData _temppaint;
		[SerializeField]
		GDEItemData _nowwheel;
		[SerializeField]
		GDEItemData _tempwheel;
		[SerializeField]
		List<GDEFlyStuntData> _flyStunt;
		#endregion

		#region Accessor

		#region isunlock
		/// <summary>
		/// Each static name is used twice: as the column read from the table dictionary and as the
		/// suffix of the saved key, so renaming it changes both which table value is read and which
		/// saved value is found.
		/// </summary>
		static string isunlockKey = "isunlock";
		public bool isunlock
		{
			get{ return _isunlock; }
			set
			{
				// The write happens only on a real change, so assigning the value the field
				// already holds makes no save call.
				if ( _isunlock != value )
				{
					_isunlock = value;
					// The saved key is the record key, an underscore and the field name; for the
					// record car2 this gives car2_isunlock.
					GDEDataManager.SetBool( _key + "_" + isunlockKey, _isunlock );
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
					// Custom records go through SetCustom rather than a typed setter, under the
					// same record-key-plus-name scheme.
					GDEDataManager.SetCustom( _key + "_" + unLockItemKey, _unLockItem );
				}
			}
		}
		#endregion

		#region upgradeItem
		static string upgradeItemKey = "upgradeItem";
		public GDEUnLockItemData upgradeItem
		{
			get{ return _upgradeItem; }
			set
			{
				if ( _upgradeItem != value )
				{
					_upgradeItem = value;
					GDEDataManager.SetCustom( _key + "_" + upgradeItemKey, _upgradeItem );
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
					// speed, stabilize and nos accept any float; the setters store what they are
					// given with no range check.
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

		#region nowLevel
		static string nowLevelKey = "nowLevel";
		public int nowLevel
		{
			get{ return _nowLevel; }
			set
			{
				if ( _nowLevel != value )
				{
					_nowLevel = value;
					GDEDataManager.SetInt( _key + "_" + nowLevelKey, _nowLevel );
				}
			}
		}
		#endregion

		#region maxLevel
		static string maxLevelKey = "maxLevel";
		public int maxLevel
		{
			get{ return _maxLevel; }
			set
			{
				if ( _maxLevel != value )
				{
					_maxLevel = value;
					GDEDataManager.SetInt( _key + "_" + maxLevelKey, _maxLevel );
				}
			}
		}
		#endregion

		#region nowNosLevel
		static string nowNosLevelKey = "nowNosLevel";
		public int nowNosLevel
		{
			get{ return _nowNosLevel; }
			set
			{
				if ( _nowNosLevel != value )
				{
					_nowNosLevel = value;
					GDEDataManager.SetInt( _key + "_" + nowNosLevelKey, _nowNosLevel );
				}
			}
		}
		#endregion

		#region engine_list
		static string engine_listKey = "engine_list";
		public List<GDEItemData> engine_list
		{
			get{ return _engine_list; }
			set
			{
				// List<T> has no == overload, so this compares references: adding or removing
				// items in the returned list and assigning that same list back saves nothing, and
				// only a different list object reaches SetCustomList.
				if ( _engine_list != value )
				{
					_engine_list = value;
					GDEDataManager.SetCustomList( _key + "_" + engine_listKey, _engine_list );
				}
			}
		}
		#endregion

		#region nos_list
		static string nos_listKey = "nos_list";
		public List<GDEItemData> nos_list
		{
			get{ return _nos_list; }
			set
			{
				if ( _nos_list != value )
				{
					_nos_list = value;
					GDEDataManager.SetCustomList( _key + "_" + nos_listKey, _nos_list );
				}
			}
		}
		#endregion

		#region paint_list
		static string paint_listKey = "paint_list";
		public List<GDEItemData> paint_list
		{
			get{ return _paint_list; }
			set
			{
				if ( _paint_list != value )
				{
					_paint_list = value;
					GDEDataManager.SetCustomList( _key + "_" + paint_listKey, _paint_list );
				}
			}
		}
		#endregion

		#region wheel_list
		static string wheel_listKey = "wheel_list";
		public List<GDEItemData> wheel_list
		{
			get{ return _wheel_list; }
			set
			{
				if ( _wheel_list != value )
				{
					_wheel_list = value;
					GDEDataManager.SetCustomList( _key + "_" + wheel_listKey, _wheel_list );
				}
			}
		}
		#endregion

		#region nowEngine
		static string nowEngineKey = "nowEngine";
		public GDEItemData nowEngine
		{
			get{ return _nowEngine; }
			set
			{
				if ( _nowEngine != value )
				{
					_nowEngine = value;
					GDEDataManager.SetCustom( _key + "_" + nowEngineKey, _nowEngine );
				}
			}
		}
		#endregion

		#region tempEngine
		static string tempEngineKey = "tempEngine";
		public GDEItemData tempEngine
		{
			get{ return _tempEngine; }
			set
			{
				if ( _tempEngine != value )
				{
					_tempEngine = value;
					GDEDataManager.SetCustom( _key + "_" + tempEngineKey, _tempEngine );
				}
			}
		}
		#endregion

		#region nowNos
		static string nowNosKey = "nowNos";
		public GDEItemData nowNos
		{
			get{ return _nowNos; }
			set
			{
				if ( _nowNos != value )
				{
					_nowNos = value;
					GDEDataManager.SetCustom( _key + "_" + nowNosKey, _nowNos );
				}
			}
		}
		#endregion

		#region tempNos
		static string tempNosKey = "tempNos";
		public GDEItemData tempNos
		{
			get{ return _tempNos; }
			set
			{
				if ( _tempNos != value )
				{
					_tempNos = value;
					GDEDataManager.SetCustom( _key + "_" + tempNosKey, _tempNos );
				}
			}
		}
		#endregion

		#region nowpaint
		static string nowpaintKey = "nowpaint";
		public GDEItemData nowpaint
		{
			get{ return _nowpaint; }
			set
			{
				if ( _nowpaint != value )
				{
					_nowpaint = value;
					GDEDataManager.SetCustom( _key + "_" + nowpaintKey, _nowpaint );
				}
			}
		}
		#endregion

		#region temppaint
		static string temppaintKey = "temppaint";
		public GDEItemData temppaint
		{
			get{ return _temppaint; }
			set
			{
				if ( _temppaint != value )
				{
					_temppaint = value;
					GDEDataManager.SetCustom( _key + "_" + temppaintKey, _temppaint );
				}
			}
		}
		#endregion

		#region nowwheel
		static string nowwheelKey = "nowwheel";
		public GDEItemData nowwheel
		{
			get{ return _nowwheel; }
			set
			{
				if ( _nowwheel != value )
				{
					_nowwheel = value;
					GDEDataManager.SetCustom( _key + "_" + nowwheelKey, _nowwheel );
				}
			}
		}
		#endregion

		#region tempwheel
		static string tempwheelKey = "tempwheel";
		public GDEItemData tempwheel
		{
			get{ return _tempwheel; }
			set
			{
				if ( _tempwheel != value )
				{
					_tempwheel = value;
					GDEDataManager.SetCustom( _key + "_" + tempwheelKey, _tempwheel );
				}
			}
		}
		#endregion

		#region flyStunt
		static string flyStuntKey = "flyStunt";
		public List<GDEFlyStuntData> flyStunt
		{
			get{ return _flyStunt; }
			set
			{
				if ( _flyStunt != value )
				{
					_flyStunt = value;
					// A changed stunt list is saved whole under one key, such as car2_flyStunt,
					// with the same reference check as the item lists.
					GDEDataManager.SetCustomList( _key + "_" + flyStuntKey, _flyStunt );
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Fills the object from the table row in dict and then from saved data; the order matters,
		/// since reading the table after LoadFromSavedData would put table values back over the
		/// player's saved ones.
		/// </summary>
		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			// The key is set first because LoadFromSavedData and every setter build their saved
			// keys from it.
			_key = dataKey;
			if (dict == null)
			{
				// Without a table row only saved entries are read, so fields with no saved entry
				// keep their current values, the type defaults on a new object.
				LoadFromSavedData( dataKey );
			}
			else
			{
				// Fields are filled through out arguments, not through the setters, so reading the
				// table saves nothing.
				dict.TryGetBool( isunlockKey, out _isunlock );
				dict.TryGetCustom( unLockItemKey, out _unLockItem );
				dict.TryGetCustom( upgradeItemKey, out _upgradeItem );
				dict.TryGetFloat( speedKey, out _speed );
				dict.TryGetFloat( stabilizeKey, out _stabilize );
				dict.TryGetFloat( nosKey, out _nos );
				dict.TryGetInt( nowLevelKey, out _nowLevel );
				dict.TryGetInt( maxLevelKey, out _maxLevel );
				dict.TryGetInt( nowNosLevelKey, out _nowNosLevel );
				dict.TryGetCustomList( engine_listKey, out _engine_list );
				dict.TryGetCustomList( nos_listKey, out _nos_list );
				dict.TryGetCustomList( paint_listKey, out _paint_list );
				dict.TryGetCustomList( wheel_listKey, out _wheel_list );
				dict.TryGetCustom( nowEngineKey, out _nowEngine );
				dict.TryGetCustom( tempEngineKey, out _tempEngine );
				dict.TryGetCustom( nowNosKey, out _nowNos );
				dict.TryGetCustom( tempNosKey, out _tempNos );
				dict.TryGetCustom( nowpaintKey, out _nowpaint );
				dict.TryGetCustom( temppaintKey, out _temppaint );
				dict.TryGetCustom( nowwheelKey, out _nowwheel );
				dict.TryGetCustom( tempwheelKey, out _tempwheel );
				dict.TryGetCustomList( flyStuntKey, out _flyStunt );

				// Saved values now replace the table values read above, one field at a time.
				LoadFromSavedData( dataKey );
			}
		}

		/// <summary>
		/// Can also be called alone with just a key; it resets _key and passes each field's current
		/// value as the fallback, so a field with no saved entry keeps what it already held.
		/// </summary>
		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_isunlock = GDEDataManager.GetBool( _key + "_" + isunlockKey, _isunlock );
			// Custom records are read back with GetCustom, again with the already loaded record as
			// the fallback.
			_unLockItem = GDEDataManager.GetCustom( _key + "_" + unLockItemKey, _unLockItem );
			_upgradeItem = GDEDataManager.GetCustom( _key + "_" + upgradeItemKey, _upgradeItem );
			_speed = GDEDataManager.GetFloat( _key + "_" + speedKey, _speed );
			_stabilize = GDEDataManager.GetFloat( _key + "_" + stabilizeKey, _stabilize );
			_nos = GDEDataManager.GetFloat( _key + "_" + nosKey, _nos );
			_nowLevel = GDEDataManager.GetInt( _key + "_" + nowLevelKey, _nowLevel );
			_maxLevel = GDEDataManager.GetInt( _key + "_" + maxLevelKey, _maxLevel );
			_nowNosLevel = GDEDataManager.GetInt( _key + "_" + nowNosLevelKey, _nowNosLevel );
			_engine_list = GDEDataManager.GetCustomList( _key + "_" + engine_listKey, _engine_list );
			_nos_list = GDEDataManager.GetCustomList( _key + "_" + nos_listKey, _nos_list );
			_paint_list = GDEDataManager.GetCustomList( _key + "_" + paint_listKey, _paint_list );
			_wheel_list = GDEDataManager.GetCustomList( _key + "_" + wheel_listKey, _wheel_list );
			_nowEngine = GDEDataManager.GetCustom( _key + "_" + nowEngineKey, _nowEngine );
			_tempEngine = GDEDataManager.GetCustom( _key + "_" + tempEngineKey, _tempEngine );
			_nowNos = GDEDataManager.GetCustom( _key + "_" + nowNosKey, _nowNos );
			_tempNos = GDEDataManager.GetCustom( _key + "_" + tempNosKey, _tempNos );
			_nowpaint = GDEDataManager.GetCustom( _key + "_" + nowpaintKey, _nowpaint );
			_temppaint = GDEDataManager.GetCustom( _key + "_" + temppaintKey, _temppaint );
			_nowwheel = GDEDataManager.GetCustom( _key + "_" + nowwheelKey, _nowwheel );
			_tempwheel = GDEDataManager.GetCustom( _key + "_" + tempwheelKey, _tempwheel );
			_flyStunt = GDEDataManager.GetCustomList( _key + "_" + flyStuntKey, _flyStunt );
		}
	}
}
