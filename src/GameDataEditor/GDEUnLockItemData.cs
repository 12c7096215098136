/*
 * Holds one unlock item record: its text, unlock type, coin amount and availability, kept in step
 * with GDEDataManager. Loading fills the fields from the dictionary when one is given, then lays
 * saved values over them. Each setter writes a change under the record key + "_" + the field name,
 * and the unlock type is stored through the custom-record calls. Elsewhere in the document,
 * Main.SellUnlockItems sets available to false and LevelSelectRewardTypes adds the item's coin to
 * the player's coins.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// What something costs or gives (schema UnLockItem): its text, how it is unlocked, the coin amount,
	/// and whether it is still on sale.
	/// </summary>
	[Serializable]
	public class GDEUnLockItemData : IGDEData, IGDEPropertyInfo, IGDEPropertyUnlockType, IGDEPropertyCoin,
		IGDEPropertyAvailable
	{
		public GDEUnLockItemData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		string _info;
		/// <summary>
		/// A reference to another record, read and saved through TryGetCustom, GetCustom and
		/// SetCustom rather than as a plain value.
		/// </summary>
		[SerializeField]
		GDEUnlockTypeData _unlockType;
		[SerializeField]
		int _coin;
		[SerializeField]
		bool _available;
		#endregion

		#region Accessor

		#region info
		static string infoKey = "info";
		public string info
		{
			get{ return _info; }
			set
			{
				if ( _info != value )
				{
					_info = value;
					GDEDataManager.SetString( _key + "_" + infoKey, _info );
				}
			}
		}
		#endregion

		#region unlockType
		static string unlockTypeKey = "unlockType";
		public GDEUnlockTypeData unlockType
		{
			get{ return _unlockType; }
			set
			{
				if ( _unlockType != value )
				{
					_unlockType = value;
					GDEDataManager.SetCustom( _key + "_" + unlockTypeKey, _unlockType );
				}
			}
		}
		#endregion

		#region coin
		static string coinKey = "coin";
		public int coin
		{
			get{ return _coin; }
			set
			{
				if ( _coin != value )
				{
					_coin = value;
					GDEDataManager.SetInt( _key + "_" + coinKey, _coin );
				}
			}
		}
		#endregion

		#region available
		static string availableKey = "available";
		public bool available
		{
			get{ return _available; }
			set
			{
				// Setting available to false on an item that is already false writes nothing; the
				// first sale saves false under K_available.
				if ( _available != value )
				{
					_available = value;
					GDEDataManager.SetBool( _key + "_" + availableKey, _available );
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
				dict.TryGetString( infoKey, out _info );
				// The unlock type is resolved as a separate record, not copied as a plain value
				// like the other three fields.
				dict.TryGetCustom( unlockTypeKey, out _unlockType );
				dict.TryGetInt( coinKey, out _coin );
				dict.TryGetBool( availableKey, out _available );

				LoadFromSavedData( dataKey );
			}
		}

		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_info = GDEDataManager.GetString( _key + "_" + infoKey, _info );
			// Passes the current reference as the default, so with no saved entry the dictionary's
			// unlock type stays.
			_unlockType = GDEDataManager.GetCustom( _key + "_" + unlockTypeKey, _unlockType );
			_coin = GDEDataManager.GetInt( _key + "_" + coinKey, _coin );
			_available = GDEDataManager.GetBool( _key + "_" + availableKey, _available );
		}
	}
}
