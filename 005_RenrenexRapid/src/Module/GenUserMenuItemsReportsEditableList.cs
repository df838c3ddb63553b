/*
 * Holds the full collection of saved-report menu entries as a CSLA editable root list. Fetch reads
 * every row through one stored procedure and builds a child from each row. Save runs each child's
 * before-save hook, lets the base class save, then runs the after-save hooks on the list it
 * returns. On the server, the update removes deleted children first and then inserts or updates
 * the rest in one transaction on one shared connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.Xml.Serialization;
using Csla.Core;
using Csla.Data;
using log4net;
using System.Security;
using log4net.Config;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenUserMenuItemsReportsEditableList : RenrenexBusinessListBase<UserMenuItemsReportsEditableList, UserMenuItemsReports>, IRenrenexBusinessBase
	{
		#region region Authorization Rules
		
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
			bool canEdit = true;
			return canEdit;
		}
		
		public virtual bool CanDeleteObject()
		{
			return true;
		}
		#endregion
		#region Factory Methods
		#region Constructors
		protected GenUserMenuItemsReportsEditableList()
		{
		}
		#endregion

		#region Generated methods
		/// <summary>
		/// Merges every child's broken rules into one list, which is empty when the list has no
		/// children or no rule is broken.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> brokenRules = new List<BrokenRule>();
			foreach (UserMenuItemsReports child in this)
			{
				brokenRules.AddRange(child.BrokenRulesCollection);
			}
			return brokenRules;
		}
		
		/// <summary>
		/// The edit permission is checked before any hook runs. The after-save hooks run on the
		/// children of savedList, the object returned by base.Save, not necessarily on this list's
		/// own children.
		/// </summary>
		public override UserMenuItemsReportsEditableList Save()
		{
			if (!CanEditObject())
			{
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}

			foreach (UserMenuItemsReports child in this)
			{
				child.GenDoBeforeSave();
			}
			UserMenuItemsReportsEditableList savedList = base.Save();
			foreach (UserMenuItemsReports child in savedList)
			{
				child.GenDoAfterSave();
			}
			return savedList;
		}
		#endregion


		#region Nested Criteria

		#region Criteria
		
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			public Criteria(): base(typeof(UserMenuItemsReportsEditableList))
			{
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Called by data binding's AddNew: it creates a child through the factory and appends it.
		/// </summary>
		protected override object AddNewCore()
		{
			UserMenuItemsReports child = UserMenuItemsReports.NewUserMenuItemsReports(); 
			Add(child);
			return child;
		}


		#region private

        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(UserMenuItemsReportsEditableList));
   		#endregion
		#endregion

		#region DataPortal

		#region Data Access
		
		/// <summary>
		/// List-changed events are off while rows are added, so binding sees one reload instead of
		/// one event per row.
		/// </summary>
		private void DataPortal_Fetch(Criteria criteria)
		{
			// prevent raising events while the list is being created
			this.RaiseListChangedEvents = false;
			
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "UI_UserMenuItemsReports_EditableListRetrieveAll";

					using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						while (dr.Read())
						{
							this.Add(UserMenuItemsReports.GetUserMenuItemsReports(dr));
						}
					}
				}
			}
			this.RaiseListChangedEvents = true;
		}
		
		/// <summary>
		/// TransactionScope makes the deletes, inserts and updates commit or fail together, and the
		/// finally block turns list events back on even when an exception occurs.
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
		
		/// <summary>
		/// Deleted children are removed from the database first, and DeletedList is then emptied so
		/// they are not deleted twice. New children are inserted and the others go through Update,
		/// which skips the command when a child is not dirty.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			// update (thus deleting) any deleted child objects
			foreach (UserMenuItemsReports obj in DeletedList)
			{
				obj.DeleteSelf(cn);
			}
			// now that they are deleted, remove them from memory too
			DeletedList.Clear();

			// add/update any current child objects
			foreach (UserMenuItemsReports obj in this)
			{
				if (obj.IsNew)
				{
					obj.Insert(cn);
				}
				else
				{
					obj.Update(cn);
				}
			}
		}
		
		#endregion
		#endregion
	}
}
