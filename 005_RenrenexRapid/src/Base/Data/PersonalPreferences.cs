using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The preferences of the logged-in user. The login reads them with the user's other data
	/// (InitFromLogin); a user without saved preferences gets new ones with the defaults, saved
	/// on the first change.
	/// </summary>
	[Serializable]
	public class PersonalPreferences : GenPersonalPreferences
	{
		private static PersonalPreferences _Instance;
		protected static PersonalPreferences securityInstance;

		private PersonalPreferences()
		{
		}

		/// <summary>
		/// The preferences in use; the screens set the saved copy back after saving.
		/// </summary>
		public static PersonalPreferences Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new PersonalPreferences();
				return _Instance;
			}
			set { _Instance = value; }
		}

		/// <summary>
		/// Used only to answer the permission checks.
		/// </summary>
		public static PersonalPreferences SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new PersonalPreferences();
				return securityInstance;
			}
		}

		/// <summary>
		/// Takes the preferences from the current row of the login result.
		/// </summary>
		public void InitFromLogin(NullableDataReader dr)
		{
			PersonalPreferences loaded = new PersonalPreferences();
			loaded.ReadOwnData(dr);
			loaded.MarkOld();
			loaded.ValidationRules.CheckRules();
			_Instance = loaded;
		}

		/// <summary>
		/// New default preferences for the user with id userId.
		/// </summary>
		public void InitToDefaults(int userId)
		{
			PersonalPreferences defaults = new PersonalPreferences();
			defaults.DoSetDefaultValues();
			defaults.UserId = userId;
			defaults.ValidationRules.CheckRules();
			_Instance = defaults;
		}
	}
}
