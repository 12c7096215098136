/*
 * Holds one LevelData record: the designer's settings for the level and the player's result on it.
 * Loading reads the table row and then lets saved entries replace it, so results and unlock state
 * persist while the rest comes from the table. Each setter saves its value under the level key, an
 * underscore and the field name, only when the value changes. Reward items are kept as a list of
 * unlock records saved as one entry.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// A level (schema LevelData): its mode, scene and targets, what unlocks it, and the player's best
	/// result.
	/// </summary>
	[Serializable]
	public class GDELevelDataData : IGDEData, IGDEPropertyIsunlock, IGDEPropertyName, IGDEPropertyLevelType,
		IGDEPropertyScene, IGDEPropertyViewPath, IGDEPropertyNeedTime, IGDEPropertyNeedProps,
		IGDEPropertyNeedStunt, IGDEPropertyNeedMedal, IGDEPropertyNeedMedalType, IGDEPropertyScoreRewardRatio,
		IGDEPropertyScore, IGDEPropertyNowMedal, IGDEPropertyHadRewarded
	{
		/// <summary>
		/// A new object has an empty key and is reported empty by GDEDataExtensions.IsNullOrEmpty
		/// until a loader sets one.
		/// </summary>
		public GDELevelDataData() : base()
		{
			_key = string.Empty;
		}

		#region Variables (with public access to accessors)
		[SerializeField]
		bool _isunlock;
		[SerializeField]
		string _name;
		/// <summary>
		/// levelType and needMedalType are free strings; nothing here checks them against a fixed
		/// set of values.
		/// </summary>
		[SerializeField]
		string _levelType;
		[SerializeField]
		string _scene;
		[SerializeField]
		string _viewPath;
		/// <summary>
		/// needTime is a float while needProps, needStunt and needMedal are ints, and each is read
		/// from the table under its own name.
		/// </summary>
		[SerializeField]
		float _needTime;
		[SerializeField]
		int _needProps;
		[SerializeField]
		int _needStunt;
		[SerializeField]
		int _needMedal;
		[SerializeField]
		string _needMedalType;
		[SerializeField]
		float _scoreRewardRatio;
		/// <summary>
		/// score, nowMedal and hadRewarded are saved as soon as they change; the setters keep no
		/// best value, so assigning a lower score replaces a higher one unless the caller compares
		/// first.
		/// </summary>
		[SerializeField]
		int _score;
		[SerializeField]
		int _nowMedal;
		[SerializeField]
		bool _hadRewarded;
		/// <summary>
		/// Loaded as a custom list of unlock records and saved whole under one key.
		/// </summary>
		[SerializeField]
		List<GDEUnLockItemData> _levelRewardItems;
		#endregion

		#region Accessor

		#region isunlock
		/// <summary>
		/// Each static name is both the table column and the saved-key suffix; renaming it changes
		/// what is read from the table and which saved entry is found.
		/// </summary>
		static string isunlockKey = "isunlock";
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

		#region name
		static string nameKey = "name";
		public string name
		{
			get{ return _name; }
			set
			{
				// String != compares contents, so assigning an equal name saves nothing.
				if ( _name != value )
				{
					_name = value;
					GDEDataManager.SetString( _key + "_" + nameKey, _name );
				}
			}
		}
		#endregion

		#region levelType
		static string levelTypeKey = "levelType";
		public string levelType
		{
			get{ return _levelType; }
			set
			{
				if ( _levelType != value )
				{
					_levelType = value;
					GDEDataManager.SetString( _key + "_" + levelTypeKey, _levelType );
				}
			}
		}
		#endregion

		#region scene
		static string sceneKey = "scene";
		public string scene
		{
			get{ return _scene; }
			set
			{
				if ( _scene != value )
				{
					_scene = value;
					GDEDataManager.SetString( _key + "_" + sceneKey, _scene );
				}
			}
		}
		#endregion

		#region viewPath
		static string viewPathKey = "viewPath";
		public string viewPath
		{
			get{ return _viewPath; }
			set
			{
				if ( _viewPath != value )
				{
					_viewPath = value;
					GDEDataManager.SetString( _key + "_" + viewPathKey, _viewPath );
				}
			}
		}
		#endregion

		#region needTime
		static string needTimeKey = "needTime";
		public float needTime
		{
			get{ return _needTime; }
			set
			{
				if ( _needTime != value )
				{
					_needTime = value;
					GDEDataManager.SetFloat( _key + "_" + needTimeKey, _needTime );
				}
			}
		}
		#endregion

		#region needProps
		static string needPropsKey = "needProps";
		public int needProps
		{
			get{ return _needProps; }
			set
			{
				if ( _needProps != value )
				{
					_needProps = value;
					GDEDataManager.SetInt( _key + "_" + needPropsKey, _needProps );
				}
			}
		}
		#endregion

		#region needStunt
		static string needStuntKey = "needStunt";
		public int needStunt
		{
			get{ return _needStunt; }
			set
			{
				if ( _needStunt != value )
				{
					_needStunt = value;
					GDEDataManager.SetInt( _key + "_" + needStuntKey, _needStunt );
				}
			}
		}
		#endregion

		#region needMedal
		static string needMedalKey = "needMedal";
		public int needMedal
		{
			get{ return _needMedal; }
			set
			{
				if ( _needMedal != value )
				{
					_needMedal = value;
					GDEDataManager.SetInt( _key + "_" + needMedalKey, _needMedal );
				}
			}
		}
		#endregion

		#region needMedalType
		static string needMedalTypeKey = "needMedalType";
		public string needMedalType
		{
			get{ return _needMedalType; }
			set
			{
				if ( _needMedalType != value )
				{
					_needMedalType = value;
					GDEDataManager.SetString( _key + "_" + needMedalTypeKey, _needMedalType );
				}
			}
		}
		#endregion

		#region scoreRewardRatio
		static string scoreRewardRatioKey = "scoreRewardRatio";
		public float scoreRewardRatio
		{
			get{ return _scoreRewardRatio; }
			set
			{
				if ( _scoreRewardRatio != value )
				{
					_scoreRewardRatio = value;
					GDEDataManager.SetFloat( _key + "_" + scoreRewardRatioKey, _scoreRewardRatio );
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
					// For a level with key k the score is saved as k_score.
					_score = value;
					GDEDataManager.SetInt( _key + "_" + scoreKey, _score );
				}
			}
		}
		#endregion

		#region nowMedal
		static string nowMedalKey = "nowMedal";
		public int nowMedal
		{
			get{ return _nowMedal; }
			set
			{
				if ( _nowMedal != value )
				{
					_nowMedal = value;
					GDEDataManager.SetInt( _key + "_" + nowMedalKey, _nowMedal );
				}
			}
		}
		#endregion

		#region hadRewarded
		static string hadRewardedKey = "hadRewarded";
		public bool hadRewarded
		{
			get{ return _hadRewarded; }
			set
			{
				// Both changes, false to true and true to false, are saved, since the setter only
				// checks for a change.
				if ( _hadRewarded != value )
				{
					_hadRewarded = value;
					GDEDataManager.SetBool( _key + "_" + hadRewardedKey, _hadRewarded );
				}
			}
		}
		#endregion

		#region levelRewardItems
		static string levelRewardItemsKey = "levelRewardItems";
		public List<GDEUnLockItemData> levelRewardItems
		{
			get{ return _levelRewardItems; }
			set
			{
				// List<T> has no == overload, so this is a reference check: editing the returned
				// list and assigning the same list back saves nothing, and only a new list object
				// is written.
				if ( _levelRewardItems != value )
				{
					_levelRewardItems = value;
					GDEDataManager.SetCustomList( _key + "_" + levelRewardItemsKey, _levelRewardItems );
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Reads the table row first and saved data second; swapping the order would let the table
		/// reset the player's saved results.
		/// </summary>
		public override void LoadFromDict( string dataKey, Dictionary<string,object> dict )
		{
			_key = dataKey;
			if (dict == null)
			{
				// With no table row the fields come only from saved entries, or keep their current
				// values where none exist.
				LoadFromSavedData( dataKey );
			}
			else
			{
				dict.TryGetBool( isunlockKey, out _isunlock );
				dict.TryGetString( nameKey, out _name );
				dict.TryGetString( levelTypeKey, out _levelType );
				dict.TryGetString( sceneKey, out _scene );
				dict.TryGetString( viewPathKey, out _viewPath );
				dict.TryGetFloat( needTimeKey, out _needTime );
				dict.TryGetInt( needPropsKey, out _needProps );
				dict.TryGetInt( needStuntKey, out _needStunt );
				dict.TryGetInt( needMedalKey, out _needMedal );
				dict.TryGetString( needMedalTypeKey, out _needMedalType );
				dict.TryGetFloat( scoreRewardRatioKey, out _scoreRewardRatio );
				dict.TryGetInt( scoreKey, out _score );
				dict.TryGetInt( nowMedalKey, out _nowMedal );
				dict.TryGetBool( hadRewardedKey, out _hadRewarded );
				dict.TryGetCustomList( levelRewardItemsKey, out _levelRewardItems );

				// Saved entries replace the table values read above.
				LoadFromSavedData( dataKey );
			}
		}

		/// <summary>
		/// Resets _key and gives each getter the field's current value as its fallback, so a level
		/// never played keeps its table values for score, nowMedal and hadRewarded.
		/// </summary>
		public override void LoadFromSavedData( string dataKey )
		{
			_key = dataKey;
			_isunlock = GDEDataManager.GetBool( _key + "_" + isunlockKey, _isunlock );
			_name = GDEDataManager.GetString( _key + "_" + nameKey, _name );
			_levelType = GDEDataManager.GetString( _key + "_" + levelTypeKey, _levelType );
			_scene = GDEDataManager.GetString( _key + "_" + sceneKey, _scene );
			_viewPath = GDEDataManager.GetString( _key + "_" + viewPathKey, _viewPath );
			_needTime = GDEDataManager.GetFloat( _key + "_" + needTimeKey, _needTime );
			_needProps = GDEDataManager.GetInt( _key + "_" + needPropsKey, _needProps );
			_needStunt = GDEDataManager.GetInt( _key + "_" + needStuntKey, _needStunt );
			_needMedal = GDEDataManager.GetInt( _key + "_" + needMedalKey, _needMedal );
			_needMedalType = GDEDataManager.GetString( _key + "_" + needMedalTypeKey, _needMedalType );
			_scoreRewardRatio = GDEDataManager.GetFloat( _key + "_" + scoreRewardRatioKey, _scoreRewardRatio );
			_score = GDEDataManager.GetInt( _key + "_" + scoreKey, _score );
			_nowMedal = GDEDataManager.GetInt( _key + "_" + nowMedalKey, _nowMedal );
			_hadRewarded = GDEDataManager.GetBool( _key + "_" + hadRewardedKey, _hadRewarded );
			_levelRewardItems = GDEDataManager.GetCustomList( _key + "_" + levelRewardItemsKey, _levelRewardItems );
		}
	}
}
