/*
 * Keeps two lazily created GlobalDefaults objects: one used for security checks and one shared
 * Instance that callers may replace. It also refreshes an instance in place from another copy.
 * UpdateFromCopy compares row timestamps, unwinds any open edit levels, copies the data, and
 * reopens the same number of edit levels. It then raises a general property-changed notification.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	using System.Reflection;
	
	[Serializable]
	public class GlobalDefaults: GenGlobalDefaults
	{

		#region Singleton pattern

		protected static GlobalDefaults securityInstance = null;
		public static GlobalDefaults SecurityInstance
		{
			get
			{
				//dont use instance, or it will cause infinite recursion for the user
                if (securityInstance == null) securityInstance = new GlobalDefaults();
				return securityInstance;
			}
		}

		private GlobalDefaults() : base()
		{
			DisableIEditableObject = true;
		}

		private static GlobalDefaults instance = null;
		public static new GlobalDefaults Instance
		{
			get
			{
				if (instance == null) instance = new GlobalDefaults();
				return instance;
			}
			set 
			{ 
				instance = value; 
			}
		}
		#endregion


        public GlobalDefaults( NullableDataReader dr ): base()
		{
			ReadOwnData( dr );
			MarkOld();
			ValidationRules.CheckRules();
		}

		public bool UpdateFromCopy(GlobalDefaults other)
		{
			// Equal timestamps mean the same row version, so nothing is copied and false is
			// returned.
			if (!Util.ArrayEquals(Timestamp, other.Timestamp))
			{
				lock (this)
				{
					// Example: at EditLevel 2 the loop below calls CancelEdit twice, discarding
					// pending edits, and after the copy BeginEdit runs twice to get back to level
					// 2.
					int currentEdit = EditLevel;

					while (EditLevel > 0) CancelEdit();

					UpdateAllDataFrom(other);

					MarkOld(); //if no changed flag is removed, the "unknown property changed" event is not run, for whatever reason

					while (EditLevel < currentEdit) BeginEdit();
				}
				// Raised after the lock is released, so handlers run outside it.
				this.OnUnknownPropertyChanged();	
				return true;
			}
			else
			{
				return false;
			}
		}

	}
}
