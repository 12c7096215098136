/*
 * Holds one FlyStunt record: its two name strings, its score and its nosadd and keepTime values,
 * read from the table and then from saved data. Each setter saves its value under the record key,
 * an underscore and the field name, and only when the value changes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// An air stunt of a car (schema FlyStunt).
	/// </summary>
	[Serializable]
	public class GDEFlyStuntData : IGDEData, IGDEPropertyName, IGDEPropertyEnglishName, IGDEPropertyScore,
		IGDEPropertyNosadd, IGDEPropertyKeepTime
	{
		/// <summary>
		/// The key stays empty until one of the loaders sets it.
		/// </summary>
		public GDEFlyStuntData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		string _name;
		[SerializeField]
		string _EnglishName;
		[SerializeField]
		int _score;
		[SerializeField]
		float _nosadd;
		[SerializeField]
		float _keepTime;
		#endregion

		#region Accessor

		#region name
		/// <summary>
		/// The static names serve both as table column names and as saved-key suffixes, so renaming
		/// one changes what is read from both places.
		/// </summary>
		static string nameKey = "name";
		public string name
		{
			get{ return _name; }
			set
			{
				// String != compares contents in C#, so assigning an equal string, even a
				// different instance, saves nothing.
				if ( _name != value )
				{
					_name = value;
					GDEDataManager.SetString( _key + "_" + nameKey, _name );
				}
			}
		}
		#endregion

		#region EnglishName
		static string EnglishNameKey = "EnglishName";
		public string EnglishName
		{
			get{ return _EnglishName; }
			set
			{
				if ( _EnglishName != value )
				{
					_EnglishName = value;
					GDEDataManager.SetString( _key + "_" + EnglishNameKey, _EnglishName );
				}
			}
		}
		#endregion

		#region score
		static string scoreKey = "score";
		public int score
		{
			get{ return _score; }
			set
			{
				if ( _score != value )
				{
					_score = value;
					GDEDataManager.SetInt( _key + "_" + scoreKey, _score );
				}
			}
		}
		#endregion

		#region nosadd
		static string nosaddKey = "nosadd";
		public float nosadd
		{
			get{ return _nosadd; }
			set
			{
				if ( _nosadd != value )
				{
					_nosadd = value;
					GDEDataManager.SetFloat( _key + "_" + nosaddKey, _nosadd );
				}
			}
		}
		#endregion

		#region keepTime
		static string keepTimeKey = "keepTime";
		public float keepTime
		{
			get{ return _keepTime; }
			set
			{
				if ( _keepTime != value )
				{
					_keepTime = value;
					GDEDataManager.SetFloat( _key + "_" + keepTimeKey, _keepTime );
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Reads the table row first and saved data second, so saved values win; with a null dict
		/// only saved data is read.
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
				dict.TryGetString( nameKey, out _name );
				dict.TryGetString( EnglishNameKey, out _EnglishName );
				dict.TryGetInt( scoreKey, out _score );
				dict.TryGetFloat( nosaddKey, out _nosadd );
				dict.TryGetFloat( keepTimeKey, out _keepTime );

				LoadFromSavedData( dataKey );
			}
		}

		/// <summary>
		/// Each getter receives the field's current value as its fallback, so a field with no saved
		/// entry keeps its table value.
		/// </summary>
		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_name = GDEDataManager.GetString( _key + "_" + nameKey, _name );
			_EnglishName = GDEDataManager.GetString( _key + "_" + EnglishNameKey, _EnglishName );
			_score = GDEDataManager.GetInt( _key + "_" + scoreKey, _score );
			_nosadd = GDEDataManager.GetFloat( _key + "_" + nosaddKey, _nosadd );
			_keepTime = GDEDataManager.GetFloat( _key + "_" + keepTimeKey, _keepTime );
		}
	}
}
