using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using log4net;
using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Collections

	/// <summary>
	/// General Report Sales Order Payment Param
	/// </summary>
	[Serializable()]
	public partial class GenReportSalesOrderPaymentParam : RenrenexBusinessBase<ReportSalesOrderPaymentParam>, IReportParam
	{
		#region Lazy Loaded Child Property

		#endregion

		#region Logging

		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderPaymentParam));

		#endregion

		#region Static Business Object Factory Methods (Business Uses)
		#endregion

		#region IClonableByValue
		/// <summary>
		/// Creates a new ReportSalesOrderPaymentParam object for Report Parameter
		/// </summary>
		/// <returns>Returns the cloned reportParameterobject.</returns>
		public IReportParam CloneReportParam()
		{
			return Clone();
		}
		#endregion

		#region Business Methods (Event Cascades, Custom Constructor)

		#region Set Criteria to ObjectDataSource in the form

		#endregion
		#endregion

		#region Business Methods - Internal

		/// <summary>
		/// Saves the object.
		/// </summary>
		/// <returns>The saved ReportSalesOrderPaymentParam object.</returns>
		public override ReportSalesOrderPaymentParam Save()
		{
			// Runs before base.Save so the user id and any DoBeforeSave changes are in place when
			// the data portal sends the object.
			GenDoBeforeSave();

			// base class
			try
			{
				// CSLA Save returns a new instance, so the after-save hook runs on the returned
				// object and not on this one.
				ReportSalesOrderPaymentParam saved = base.Save();
				((GenReportSalesOrderPaymentParam)saved).GenDoAfterSave();
				return saved;
			}
			catch (Csla.Validation.ValidationException e)
			{
				// Attaches the unsaved object to the exception so callers can read its broken
				// rules, then rethrows with the original stack trace.
				e.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Saves the ReportSalesOrderPaymentParam for Report Parameter.
		/// </summary>
		/// <returns>Returns the saved object.</returns>
		public IReportParam SaveReportParam()
		{
			return Save();
		}

		/// <summary>
		/// Pre-save event for internal use only
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			// Every save is stamped with the current session user, whatever value LastModUserId
			// held before.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		/// <summary>
		/// Post-save event for internal use only
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		/// <summary>
		/// Pre-save event
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// Post-save event
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}

		/// <summary>
		/// Update the data after it has been fetch from the database
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
		}

		/// <summary>
		/// Get the list of broken rules
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Returns a new list, so callers can change it without touching the object's own rule
			// collection.
			List<BrokenRule> retVal = new List<BrokenRule>();
			retVal.AddRange(this.BrokenRulesCollection);

			return retVal;
		}

		#endregion
	}

	#endregion
}
