/*
 * Holds the editable collection of PricingScheme records. It loads every row through one stored
 * procedure and writes deletions, inserts and updates back inside one transaction. Save first runs
 * GenDoBeforeSave on each child, which stamps the logged-in user id. It then calls the base save
 * and runs GenDoAfterSave on the children of the list that comes back. On the server,
 * DataPortal_Update hands a single open connection to DataPortal_UpdateBody, which applies
 * deletions before inserts and updates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using System.Security;
using log4net;
using System.Reflection;
using Csla.Validation;
using System.Data.Common;
using System.Data;

namespace Renrenex.Rapid.Module
{
  	/// <summary>
	/// GenPricingSchemeEditableList (Inherits base and a list of PricingScheme)<br/>
	/// Table BASE_PRICINGSCHEME:<br/>
	/// </summary>
	[Serializable()]
	public class GenPricingSchemeEditableList : RenrenexBusinessListBase<PricingSchemeEditableList, PricingScheme>, IRenrenexBusinessBase
	{
		#region Static Fields & Constructors
		#region Singleton Implementation
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PricingSchemeEditableList));
		#endregion
		#endregion

		#region Constructors
		protected GenPricingSchemeEditableList() { }
		#endregion
		#region Properties & Methods

		/// <summary>
		/// Criteria for fetching the whole list.
		/// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// Criteria constructor.
            /// </summary>
            public Criteria() : 
                base(typeof (PricingSchemeEditableList))
            {
			}
		}
		#region INotifyBusyProperty Members

		/// <summary>
		/// This method exists to return a complete listing of broken rules, since BrokenRules.Count doesn't work for child rules.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach (PricingScheme child in this)
			{
				// Only the children's rules are gathered, so an empty list yields an empty result.
				rules.AddRange(child.BrokenRulesCollection);
			}

			return rules;
		}
		#endregion

		#region Authentication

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
			bool result = true;
			return result;
		}
  		public virtual bool CanDeleteObject()
        {
    		return true;
		}
		#endregion
		
		#region Save Override
		public override PricingSchemeEditableList Save()
		{
			// The check runs before any child hook, so a refused save changes no child's
			// last-modifying user.
			if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			
			foreach (PricingScheme item in this)
			{
				item.GenDoBeforeSave();
			}
				
			// The after-save hooks below run on the children of the list returned here, not on
			// this instance's children.
			PricingSchemeEditableList retVal = base.Save();
				
			foreach (PricingScheme item in retVal)
			{
				item.GenDoAfterSave();
			}
				
			return retVal;
		}
		#endregion
		
		#region AddRemove
		protected override object AddNewCore()
		{
    		PricingScheme item = PricingScheme.NewPricingScheme();
			// The new child is added before it is returned, so the caller gets an item that is
			// already in the list.
			Add(item);
		    return item;
		}
		#endregion

		#region Data Access

		#region Data Access - Root
		/// <summary>
		/// Fetches all the BASE_PRICINGSCHEME records from the database, creating the BASE_PricingScheme objects.
		/// </summary>
		/// <param name="criteria">The criteria for the list.</param>
		private void DataPortal_Fetch(Criteria criteria)
		{
			// List-changed events stay off while rows are added one by one, and are turned back on
			// after the reader is drained.
			this.RaiseListChangedEvents = false;
			using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					using(SqlCommand command = cn.CreateCommand())
					{
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "BASE_PricingScheme_EditableListRetrieveAll";
		                using (var dr = new NullableDataReader(command.ExecuteReader()))
		                {
							while (dr.Read())
								this.Add(PricingScheme.GetPricingScheme(dr));
					    }
					}
				}
			this.RaiseListChangedEvents = true;
		}
		#endregion

  		#region Db Transactional UPDATE
		/// <summary>
		/// The transaction scope makes all deletions, inserts and updates commit together or roll
		/// back together when any child throws.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
        	try
			{
				this.RaiseListChangedEvents = false;
				using (ConnectionManager cm = ConnectionManager.GetManager())
                {
	                SqlConnection cn = cm.Connection;
	                DataPortal_UpdateBody(cn);
	            }
			}
			finally
			{
				this.RaiseListChangedEvents = true;
			}
        }
        
    	protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
        	//Apply deletions
			foreach (PricingScheme child in this.DeletedList)
				child.DeleteSelf(cn);

			// The deleted list is cleared once every removed child has been sent its delete call,
			// so those deletions are not sent again if this runs once more on the same list.
			this.DeletedList.Clear();

			//Apply edits and additions
			foreach (PricingScheme child in this)
            {
				// A new child is inserted, and the database then replaces its negative temporary
				// id with the real one. Any other child goes through Update, which only sends data
				// when that child is dirty.
				if (child.IsNew)
					child.Insert(cn);
				else
					child.Update(cn);
			}
        }
        #endregion
        
		#endregion
		#endregion
	}
}
