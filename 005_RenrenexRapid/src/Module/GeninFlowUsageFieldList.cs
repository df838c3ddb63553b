/*
 * Holds the field rows of a usage record as a CSLA child list. Items come from a data reader in
 * Fetch, from the add methods, or as copies of another list in CloneFrom. Update saves the list
 * through its parent's connection. GenDoBeforeSave and GenDoAfterSave run the list's own hook
 * first, then each item's hook. Change events are turned off during bulk work.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GeninFlowUsageFieldList : Csla.BusinessListBase<inFlowUsageFieldList, inFlowUsageField>
	{
		#region Methods
		/// <summary>
		/// Gives the 1-based position found with ==, so the third item gives 3. An item not in the
		/// list gives null.
		/// </summary>
		public virtual int? GetLineNumber(inFlowUsageField item)
		{
			for(int i = 0; i < Count; i++)
				if(item == this[i])
					return i + 1;
			return null;
		}
		public virtual void AddNewinFlowUsageField()
		{
			inFlowUsageField child = inFlowUsageField.NewinFlowUsageField();
			Add(child);
			child.DoSetDefaultValues();
		}
		public inFlowUsageField AddNew()
		{
			inFlowUsageField child = inFlowUsageField.NewinFlowUsageField();
			Add(child);
			child.DoSetDefaultValues();
			return child;
		}

		/// <summary>
		/// Used by data binding's AddNew, and builds the child the same way as the two methods
		/// above.
		/// </summary>
		protected override object AddNewCore()
		{
			inFlowUsageField child = inFlowUsageField.NewinFlowUsageField();
			Add(child);
			child.DoSetDefaultValues();
			return child;
		}
		#endregion
		#region Framework
		protected GeninFlowUsageFieldList() 
		{
			// use factory methods and do not use direct creation.
			AllowNew = true;
			// Marks the list as a child, so it is saved through its parent and not on its own.
			MarkAsChild();
		}
		internal virtual void GenDoBeforeSave(GeninFlowUsage parent)
		{
			DoBeforeSave(parent);
			foreach(inFlowUsageField item in this)
				item.GenDoBeforeSave(parent);
		}
		internal virtual void DoBeforeSave(GeninFlowUsage parent)
		{
		}
		internal virtual void GenDoAfterSave(GeninFlowUsage parent)
		{
			DoAfterSave(parent);
			foreach(inFlowUsageField item in this)
				item.GenDoAfterSave(parent);
		}
		internal virtual void DoAfterSave(GeninFlowUsage parent)
		{
		}
		public virtual void CloneFrom(inFlowUsageFieldList source)
		{
			RaiseListChangedEvents = false;

			// Removes from a copy, because removing while enumerating the list itself would throw.
			// In CSLA, removed items that are not new go to DeletedList, so the next Update
			// deletes them.
			List<inFlowUsageField> toBeDeleted = new List<inFlowUsageField>(this);
			foreach(inFlowUsageField item in toBeDeleted)
			{
				Remove(item);
			}

			foreach(inFlowUsageField sourceitem in source)
			{
				inFlowUsageField newitem = inFlowUsageField.NewinFlowUsageField();
				newitem.CloneFrom(sourceitem);
				Add(newitem);
			}
			RaiseListChangedEvents = true;
		}
		internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Each reader row becomes one item, and any earlier contents are dropped.
			Clear();
			while (dr.Read())
				this.Add(inFlowUsageField.GetinFlowUsageField(dr));
			RaiseListChangedEvents = true;
		}
		internal virtual void Update(GeninFlowUsage parent, SqlConnection cn)
		{
			// Deletions run before inserts and updates. DeletedList is then cleared so they are
			// not deleted again.
			RaiseListChangedEvents = false;
			// update (thus deleting) any deleted child objects
			foreach(inFlowUsageField item in DeletedList)
				item.DeleteSelf(parent, cn);
			// now that they are deleted, remove them from memory too
			DeletedList.Clear();

			// add/update any current child objects
			foreach(inFlowUsageField item in this)
			{
				// IsNew chooses between inserting and updating each row.
				if(item.IsNew)
					item.Insert(parent, cn);
				else
					item.Update(parent, cn);
			}
			RaiseListChangedEvents = true;
		}
		public virtual List<inFlowUsageField> ExportToList()
		{
			List<inFlowUsageField> result = new List<inFlowUsageField>();
			foreach(inFlowUsageField inFlowUsageFieldItem in this)
				result.Add(inFlowUsageFieldItem);
			return result;
		}
		#endregion
	}
}
