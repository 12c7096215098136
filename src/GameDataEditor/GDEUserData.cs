/*
 * Holds the player's record: coins, chosen car and level, and medal counters, kept in step with
 * GDEDataManager. Loading fills the fields from the dictionary when one is given, then lays saved
 * values over them. Each setter writes a change straight away under the record key + "_" + the
 * field name, so progress persists without a separate save call. Main reaches the record through
 * GetUserData and changes it through these setters: its nowLevel and nowCar map to nowlevel and
 * nowcar, ChangeCoin adds to coin, and AddMedal moves counts between the medal fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// The player (schema User): coins, medal counts and the chosen car and level.
	/// </summary>
	[Serializable]
	public class GDEUserData : IGDEData, IGDEPropertyCoin, IGDEPropertyNowcar, IGDEPropertyNowlevel,
		IGDEPropertyTotalMedal, IGDEPropertyMedal1st, IGDEPropertyMedal2st, IGDEPropertyMedal3st
	{
		/// <summary>
		/// Setters used before a Load method runs save under keys made from the empty key, such as
		/// "_coin".
		/// </summary>
		public GDEUserData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		int _coin;
		[SerializeField]
		string _nowcar;
		[SerializeField]
		int _nowlevel;
		[SerializeField]
		int _totalMedal;
		[SerializeField]
		int _medal1st;
		[SerializeField]
		int _medal2st;
		[SerializeField]
		int _medal3st;
		#endregion

		#region Accessor

		#region coin
		static string coinKey = "coin";
		public int coin
		{
			get{ return _coin; }
			set
			{
				// ChangeCoin's += runs the getter and then this setter: with 100 coins,
				// ChangeCoin(-30) saves 70, and ChangeCoin(0) saves nothing.
				if ( _coin != value )
				{
					_coin = value;
					GDEDataManager.SetInt( _key + "_" + coinKey, _coin );
				}
			}
		}
		#endregion

		#region nowcar
		static string nowcarKey = "nowcar";
		public string nowcar
		{
			get{ return _nowcar; }
			set
			{
				if ( _nowcar != value )
				{
					_nowcar = value;
					GDEDataManager.SetString( _key + "_" + nowcarKey, _nowcar );
				}
			}
		}
		#endregion

		#region nowlevel
		static string nowlevelKey = "nowlevel";
		public int nowlevel
		{
			get{ return _nowlevel; }
			set
			{
				// Main.nowLevel writes here, and Main.GetLevelData turns the value n into the
				// record key "level"+n.
				if ( _nowlevel != value )
				{
					_nowlevel = value;
					GDEDataManager.SetInt( _key + "_" + nowlevelKey, _nowlevel );
				}
			}
		}
		#endregion

		#region totalMedal
		static string totalMedalKey = "totalMedal";
		public int totalMedal
		{
			get{ return _totalMedal; }
			set
			{
				if ( _totalMedal != value )
				{
					// AddMedal changes this by the new minus the old medal count, so a level going
					// from 1 to 3 medals adds 2.
					_totalMedal = value;
					GDEDataManager.SetInt( _key + "_" + totalMedalKey, _totalMedal );
				}
			}
		}
		#endregion

		#region medal1st
		static string medal1stKey = "medal1st";
		public int medal1st
		{
			get{ return _medal1st; }
			set
			{
				// AddMedal counts levels with 3 medals here. A level moving from 1 to 3 medals
				// lowers medal3st and raises this, and each counter is saved by its own setter.
				if ( _medal1st != value )
				{
					_medal1st = value;
					GDEDataManager.SetInt( _key + "_" + medal1stKey, _medal1st );
				}
			}
		}
		#endregion

		#region medal2st
		static string medal2stKey = "medal2st";
		public int medal2st
		{
			get{ return _medal2st; }
			set
			{
				if ( _medal2st != value )
				{
					_medal2st = value;
					GDEDataManager.SetInt( _key + "_" + medal2stKey, _medal2st );
				}
			}
		}
		#endregion

		#region medal3st
		static string medal3stKey = "medal3st";
		public int medal3st
		{
			get{ return _medal3st; }
			set
			{
				if ( _medal3st != value )
				{
					_medal3st = value;
					GDEDataManager.SetInt( _key + "_" + medal3stKey, _medal3st );
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Sets the key first, so that LoadFromSavedData and later setters use it. A null dict
		/// skips the dictionary reads and keeps the current field values as defaults.
		/// </summary>
		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData( dataKey );
			}
			else
			{
				dict.TryGetInt( coinKey, out _coin );
				dict.TryGetString( nowcarKey, out _nowcar );
				dict.TryGetInt( nowlevelKey, out _nowlevel );
				dict.TryGetInt( totalMedalKey, out _totalMedal );
				dict.TryGetInt( medal1stKey, out _medal1st );
				dict.TryGetInt( medal2stKey, out _medal2st );
				dict.TryGetInt( medal3stKey, out _medal3st );

				// Runs last, so saved progress overrides the dictionary's starting values.
				LoadFromSavedData( dataKey );
			}
		}

		/// <summary>
		/// Each field is read under key + "_" + its name, with the current value as the fallback
		/// when nothing was saved.
		/// </summary>
		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_coin = GDEDataManager.GetInt( _key + "_" + coinKey, _coin );
			_nowcar = GDEDataManager.GetString( _key + "_" + nowcarKey, _nowcar );
			_nowlevel = GDEDataManager.GetInt( _key + "_" + nowlevelKey, _nowlevel );
			_totalMedal = GDEDataManager.GetInt( _key + "_" + totalMedalKey, _totalMedal );
			_medal1st = GDEDataManager.GetInt( _key + "_" + medal1stKey, _medal1st );
			_medal2st = GDEDataManager.GetInt( _key + "_" + medal2stKey, _medal2st );
			_medal3st = GDEDataManager.GetInt( _key + "_" + medal3stKey, _medal3st );
		}
	}
}
