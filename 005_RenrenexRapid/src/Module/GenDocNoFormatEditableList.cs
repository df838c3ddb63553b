using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using log4net;
using System.Security;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// A <see cref="GenDocNoFormatEditableList"/> object is a basic List object that
	/// stores a list of <see cref=">DocNoFormat"/> objects.
	/// It is just a container used to store a collection of DocNoFormat objects
	/// but it inherits data binding capabilities through its inheritance from
	/// BindingList. This means it can easily be used as a data source for a bound
	/// DataGridView control which results in a grid display with no specialized UI code.
	/// </summary>
	[Serializable()]
	public class GenDocNoFormatEditableList : RenrenexBusinessListBase<DocNoFormatEditableList, DocNoFormat>, IRenrenexBusinessBase {
		/// <summary>
		/// PERMISSIONS:
		/// public CanAddObject part of rule (Can the current user create a new instance of this object?).
		///  true = can create a new object (default), false = cannot create a new object.
		/// </summary>
		/// <returns>A boolean indicating the add permission</returns>
		public virtual bool CanAddObject() {
			// Always true here; subclasses override to restrict.
			return true;
		}

		/// <summary>
		/// PERMISSIONS:
		/// public CanGetObject part of rule (Can the current user retrieve instances of this object?) true = can retrieve instances (default),
		/// false = cannot retrieve instances.
		/// </summary>
		/// <returns>A boolean indicating the get permission</returns>
		public virtual bool CanGetObject() {
			return true;
		}

		/// <summary>
		/// PERMISSIONS:
		/// public CanEditObject part of rule (Can the current user update instances of this object?)
		/// true = can update instances (default), false = cannot update instances.
		/// </summary>
		/// <returns>A boolean indicating the update permission</returns>
		public virtual bool CanEditObject() {
			bool objectCanUpdate = true;
			return objectCanUpdate;
		}

		/// <summary>
		/// PERMISSIONS:
		/// public CanDeleteObject part of rule (Can the current user remove instances of this object) true = can remove instances (default),
		/// false=cannot remove instances.
		/// </summary>
		/// <returns>A boolean indicating the delete permission</returns>
		public virtual bool CanDeleteObject() {
			return true;
		}

		/// <summary>
		/// Full broken rules in a list of BrokenRules objects
		/// Note: There are other children that does not get fed into this method,
		///   because a current GenDocNoFormatEditableList object cannot contain those children
		/// </summary>
		/// <returns>Full list of broken rules in the child objects</returns>
		public virtual List<BrokenRule> GetFullBrokenRules() {
			List<BrokenRule> brList = new List<BrokenRule>();
			// Only each item's own broken rules are gathered, in list order; an empty list gives
			// an empty result.
			foreach (DocNoFormat obj in this) {
				brList.AddRange(obj.BrokenRulesCollection);
			}
			return brList;
		}

		/// <summary>
		/// Overridden to check the update permission and to run the
		/// before and after save steps of every item in the list.
		/// </summary>
		override public DocNoFormatEditableList Save() {
			// The whole list is refused unless edit is allowed, even if it only holds new or
			// deleted items.
			if (!CanEditObject()) {
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}
			// Every item runs its before-save step before any data is sent, so a failure there
			// stops the save with nothing written.
			foreach (DocNoFormat doInstance in this) {
				doInstance.GenDoBeforeSave();
			}
			// The base save can return a different list instance than this one, so the after-save
			// steps run on the returned items.
			DocNoFormatEditableList list = base.Save();
			foreach (DocNoFormat doInstance in list) {
				doInstance.GenDoAfterSave();
			}
			return list;
		}

		/// <summary>
		/// New rows added through data binding are created by the internal factory so they start as
		/// new objects for Insert.
		/// </summary>
		protected override Object AddNewCore() {
			DocNoFormat obj = DocNoFormat.NewDocNoFormat();
			base.Add(obj);
			return obj;
		}

		#region Constructors
		/// <summary>
		/// Instances of this class can only be created via DataPortal methods.
		/// </summary>
		protected GenDocNoFormatEditableList() {
		}
		#endregion

		#region Logging
		/// <summary>
		/// Since the DataPortal can instantiate GenDocNoFormatEditableList as well as its sub classes,
		///    logging method can only appear in GenDocNoFormatEditableList class
		/// </summary>
		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(DocNoFormatEditableList));

		#endregion

		#region Data Access
		/// <summary>
		/// Criteria for filtering GenDocNoFormatEditableList objects
		/// </summary>
		[Serializable()]
		protected class Criteria :CriteriaBase {
			/// <summary>
			/// Criteria constructor for filtering
			/// </summary>
			public Criteria()
				: base(typeof(DocNoFormatEditableList)) {
			}

		}

		/// <summary>
		/// Called by factory methods to retrieve an instance of this class.
		/// </summary>
		private void DataPortal_Fetch(Criteria criteria) {
			// List change events are off while rows are loaded, so bound grids are not refreshed
			// once per row.
			RaiseListChangedEvents = false;
			using (var manager = ConnectionManager.GetManager()) {
				SqlConnection cn = manager.Connection;
				using (SqlCommand cm = cn.CreateCommand()) {
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "GLOBAL_DocNoFormat_EditableListRetrieveAll";
					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
						while (dr.Read()) {
							// Rows are added in the order the stored procedure returns them.
							this.Add(DocNoFormat.GetDocNoFormat(dr));
						}
					}
				}
			}
			// Not in a finally block, so if the query throws the list is left with change events
			// off.
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Update this object's child collection to the database
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		override protected void DataPortal_Update() {
			try {
				RaiseListChangedEvents = false;
				using (var manager = ConnectionManager.GetManager()) {
					SqlConnection cn = manager.Connection;
					DataPortal_UpdateBody(cn);
				}
			} finally {
				// Turned back on even if a save fails, so later edits still notify bound controls.
				RaiseListChangedEvents = true;
			}
		}

		/// <summary>
		/// Part of the DataPortal_Update operation.  Update this document
		///   format list to the database.  Note that child is included in
		///   this transaction but not has its own transaction.
		/// </summary>
		/// <param name="cn"></param>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn) {
			// Deletions go first, before inserts and updates, all on the same connection inside
			// the one transaction.
			foreach (DocNoFormat obj in DeletedList) {
				obj.DeleteSelf(cn);
			}
			// Cleared only after every delete succeeds; if one throws, the deleted items stay
			// pending for a retry.
			DeletedList.Clear();
			{
				foreach (DocNoFormat obj in this) {
					// New items are inserted and the rest updated; each item decides for itself
					// whether anything is written.
					if (obj.IsNew) {
						obj.Insert(cn);
					} else {
						obj.Update(cn);
					}
				}
			}
		}

		#endregion
	}
}
