using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Threading;
using System.Data.Common;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class inFlowRegistration : GeninFlowRegistration, Renrenex.Rapid.Base.IInitializeClass
	{
		#region Business Methods

		/// <summary>
		/// Lazily created empty object, used only for permission checks.
		/// </summary>
		protected static inFlowRegistration securityInstance = null;

		public new static inFlowRegistration SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new inFlowRegistration();
				return securityInstance;
			}
		}

		protected inFlowRegistration()
		{
			DisableIEditableObject = true;
		}
		#endregion
		#region Framework
		
		// cheat a bit by naming a static "Instance" because it is needed for all classes.
		private static inFlowRegistration instance = null;
		/// <summary>
		/// The getter creates an empty registration when none is set; the setter lets a loaded one
		/// replace it.
		/// </summary>
		public static inFlowRegistration Instance
		{
			get
			{
				if (instance == null)
					instance = new inFlowRegistration();
				return instance;
			}
			set
			{
				instance = value;
			}
		}


		// this is important since we lock down the Factory methods in order to 
		// allow connection pooling, so the only constructor available cannot
		// create new object. Hence, break the constructor into GetObject vs NewObject.
		public inFlowRegistration(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			// MarkOld makes a later save an update rather than an insert; rules are then checked
			// against the loaded values.
			ReadOwnData(dr);
			MarkOld();
			ValidationRules.CheckRules();
		}
		#endregion

		#region Special methods
		public bool UpdateFromCopy(inFlowRegistration other)
		{
			// Nothing is copied when the timestamps match, and false is returned.
			if (!Util.ArrayEquals(Timestamp, other.Timestamp))
			{
				// block background thread until we are done to avoid
				// the value going stale without the background thread
				// having a way to know about it. Using a lock object
				// is a bit more limited than the Monitor class.
				lock (this)
				{
					// have to reset EditLevel since we could be deserializing
					// into a new context, and it'll get reset anyway
					int tmpEditLevel = this.EditLevel;
					// All edit levels are undone so the copy lands in the base data. For example,
					// at level 2 this runs CancelEdit twice, copies, then BeginEdit twice. Pending
					// edits are discarded.
					while (this.EditLevel > 0)
					{
						CancelEdit();
					}
					UpdateAllDataFrom(other);
					MarkOld();
					// have to reset EditLevel since we could be deserializing
					// into a new context, and it'll get reset anyway
					while (this.EditLevel < tmpEditLevel)
					{
						BeginEdit();
					}
				}
				// Raised after the lock is released.
				OnUnknownPropertyChanged();
				return true;
			}
			return false;
		}
		#endregion

		#region IInitializeClass Members
		public void InitAtStartupBeforeLogin()
		{
			// do nothing
		}

		/// <summary>
		/// Login does not wait for the web service call.
		/// </summary>
		public void InitAfterLogin()
		{
			// register email from background thread to avoid possible latency when applying free licence.
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.RegisterEmail)); 
		}

		/// <summary>
		/// Every failure is logged and never rethrown, because an unhandled exception on a thread
		/// pool thread ends the process.
		/// </summary>
		private void RegisterEmail(object ignored)
		{
			try
			{
				string DBGUID = CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID;
				WSProxy.RegisterEmailAsync(DBGUID, 
					HardwareInfo.Instance.GetShortHardwareKey(), 
					this.ContactName, 
					this.Email, 
					this.SendUpdates);
			}
			catch (Exception ex)
			{
				log.Error("Cannot send registration info back to web service.", ex);
			}
		}
		#endregion
	}
}
