/*
 * Provides an editable list of Currency children that is loaded and saved through the CSLA data
 * portal. A fetch calls a stored procedure and adds one child per result row, with list-changed
 * events switched off. Save requires CanEditObject, runs GenDoBeforeSave on each child and calls
 * the base save, which leads to a transactional DataPortal_Update. After that it runs
 * GenDoAfterSave on the children of the returned list. The update removes deleted children first
 * and then inserts or updates the remaining ones over a shared connection.
 */
using System;
using System.Security;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	[global::System.Serializable]
	public class GenCurrencyEditableList : RenrenexBusinessListBase<CurrencyEditableList, Currency>, IRenrenexBusinessBase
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
		/// Merges each child's broken rules into one list, which is empty when the list has no
		/// children.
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
		public override CurrencyEditableList Save()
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
			// Walks the list the base save returned, since that list may be a new instance and not
			// this one.
			foreach (var x in newList)
			{
				x.GenDoAfterSave();
			}
			return newList;
		}

		#region Factory Methods

		/// <summary>
		/// Builds the child with the Currency factory and adds it to this list before handing it
		/// back.
		/// </summary>
		protected override object AddNewCore()
		{
			var item = Currency.NewCurrency();
			Add(item);
			return item;
		}

		#endregion
		#region Constructors

		protected GenCurrencyEditableList() { } // Require use of factory methods
		#endregion

		#region Persistence
		private void DataPortal_Fetch(Criteria criteria)
		{
			// Notifications stay off during the bulk add so that bound controls are not refreshed
			// once per row.
			RaiseListChangedEvents = false;
			using (var cn = ConnectionManager.GetManager())
			{
				var connection = cn.Connection; 
				using (var cmd = connection.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "GLOBAL_Currency_EditableListRetrieveAll";
					using (var dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						while (dr.Read())
						{
							Add(Currency.GetCurrency(dr));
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
				RaiseListChangedEvents = false;
				using (var cn = ConnectionManager.GetManager())
                {
                    var connection = cn.Connection;
                    DataPortal_UpdateBody(connection);
				}
			}
			finally
			{
				// Restores notifications whether or not the update body throws.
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
				// Emptying DeletedList prevents the same deletes from running on the next save.
				DeletedList.Clear();
			{

				foreach (var item in this)
				{
					// New children are inserted and existing ones are updated, each using the same
					// open connection.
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
		protected static readonly ILog log = LogManager.GetLogger(typeof(CurrencyEditableList));
		[Serializable()] 
		protected class Criteria : Csla.CriteriaBase
		{
			public Criteria() : base(typeof(CurrencyEditableList)){ /* No parameters*/ }
		}
		#endregion
	}
}
