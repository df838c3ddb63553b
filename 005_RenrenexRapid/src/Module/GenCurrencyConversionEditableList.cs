/*
 * Provides an editable list of CurrencyConversion children that loads and saves through the CSLA
 * data portal. A fetch runs a stored procedure and adds one child per row while list-changed
 * events are off. Save checks CanEditObject, calls GenDoBeforeSave on each item and then the base
 * save. The base save reaches DataPortal_Update inside a transaction scope. GenDoAfterSave is then
 * called on each item of the list that the base save returns. The update deletes the items in
 * DeletedList first, then inserts new items and updates the rest, all on one connection.
 */
using System;
using System.Security;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	[global::System.Serializable]
	public class GenCurrencyConversionEditableList : RenrenexBusinessListBase<CurrencyConversionEditableList, CurrencyConversion>, IRenrenexBusinessBase
	{
		public virtual bool CanAddObject()
		{
			return true;
		}

		public virtual bool CanGetObject()
		{
			return true;
		}

		public virtual bool CanEditObject()
		{
			bool retVal = (true);
			return retVal;
		}

		public virtual bool CanDeleteObject()
		{
			return true;
		}

		/// <summary>
		/// Gathers the broken rules of every child into one list. An empty list yields no rules.
		/// </summary>
		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			var brokenRules = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (var x in this)
			{
				brokenRules.AddRange(x.BrokenRulesCollection);
			}
			return brokenRules;
		}
		public override CurrencyConversionEditableList Save()
		{
			if (!CanEditObject())
			{
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}

			foreach (var x in this)
			{
				x.GenDoBeforeSave();
			}
			var newList = base.Save();
			// The items of the returned list are used here, not this, because the save can return
			// a different list instance.
			foreach (var x in newList)
			{
				x.GenDoAfterSave();
			}
			return newList;
		}

		#region Factory Methods

		/// <summary>
		/// The new child comes from the CurrencyConversion factory and is added before being
		/// returned to the caller.
		/// </summary>
		protected override object AddNewCore()
		{
			var item = CurrencyConversion.NewCurrencyConversion();
			Add(item);
			return item;
		}

		#endregion
		#region Constructors

		protected GenCurrencyConversionEditableList() { } // Require use of factory methods
		#endregion

		#region Persistence
		private void DataPortal_Fetch(Criteria criteria)
		{
			// Change notifications are turned off while rows are added one by one, and turned back
			// on after the reader is closed.
			RaiseListChangedEvents = false;
			using (var cn = ConnectionManager.GetManager())
			{
				var connection = cn.Connection; 
				using (var cmd = connection.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "GLOBAL_CurrencyConversion_EditableListRetrieveAll";
					using (var dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						while (dr.Read())
						{
							Add(CurrencyConversion.GetCurrencyConversion(dr));
						}
					}
				}
			}
			RaiseListChangedEvents = true;
		}

		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				// The finally block turns notifications back on even when a delete, insert or
				// update throws and the transaction rolls back.
				RaiseListChangedEvents = false;
				using (var cn = ConnectionManager.GetManager())
                {
                    var connection = cn.Connection;
                    DataPortal_UpdateBody(connection);
				}
			}
			finally
			{
				RaiseListChangedEvents = true;
			}
		}
		protected virtual void DataPortal_UpdateBody(System.Data.SqlClient.SqlConnection cn)
		{
				//need to maintain the deleted list
				foreach(var deletedItem in DeletedList)
				{
					deletedItem.DeleteSelf(cn);
				}
				// Clearing the list after the deletes stops a later save from deleting the same
				// rows again.
				DeletedList.Clear();
			{

				foreach (var item in this)
				{
					// IsNew chooses the SQL action: a child that has never been stored is
					// inserted, and any other child is updated.
					if (item.IsNew)
					{
						item.Insert(cn);
					}
					else
					{
						item.Update(cn);
					}
				}
			}
		}

		#endregion
		#region Criteria
		[global::System.NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(CurrencyConversionEditableList));
		[Serializable()] 
		protected class Criteria : Csla.CriteriaBase
		{
			public Criteria() : base(typeof(CurrencyConversionEditableList)){ /* No parameters*/ }
		}
		#endregion
	}
}
