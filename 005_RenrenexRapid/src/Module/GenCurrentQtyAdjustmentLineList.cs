using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using Csla;
using Csla.Core;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CurrentQtyAdjustmentLineList Summary
	///		No description yet.
	/// </summary>
	/// <remarks>
	/// <br/>
	/// - <b> Specified by the System Designers. You MUST NOT ANYTHING CHANGE HERE. </b>
	/// <br/>
	/// </remarks>
	[Serializable()]
	public class GenCurrentQtyAdjustmentLineList : BusinessListBase<CurrentQtyAdjustmentLineList, CurrentQtyAdjustmentLine>
	{
		#region Business Methods

		/// <summary>
		/// Returns a 1-based position found by reference equality, or null when the item is not in
		/// the list.
		/// </summary>
		public virtual int? GetLineNumber(CurrentQtyAdjustmentLine item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i])
				{
					return i + 1;
				}
			}
			return null;
		}

		public virtual void AddNewCurrentQtyAdjustmentLine()
		{
			CurrentQtyAdjustmentLine item = CurrentQtyAdjustmentLine.NewCurrentQtyAdjustmentLine();
			this.Add(item);
			// Defaults are set after Add, so DoSetDefaultValues runs while the line is already a
			// member of the list.
			item.DoSetDefaultValues();
		}

		public CurrentQtyAdjustmentLine AddNew()
		{
			CurrentQtyAdjustmentLine item = CurrentQtyAdjustmentLine.NewCurrentQtyAdjustmentLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected override object AddNewCore()
		{
			CurrentQtyAdjustmentLine item = CurrentQtyAdjustmentLine.NewCurrentQtyAdjustmentLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor is protected. Use NewCurrentQtyAdjustmentLineList.
		/// </summary>
		protected GenCurrentQtyAdjustmentLineList()
		{
			AllowNew = true;
			MarkAsChild();
		}

        #endregion

        #region CallBack Methods

        internal virtual void GenDoBeforeSave(GenCurrentQtyAdjustment parent)
		{
			DoBeforeSave(parent);
			foreach (CurrentQtyAdjustmentLine child in this)
			{
				child.GenDoBeforeSave(parent);
			}
		}

		internal virtual void DoBeforeSave(GenCurrentQtyAdjustment parent)
		{
		}

		internal virtual void GenDoAfterSave(GenCurrentQtyAdjustment parent)
		{
			DoAfterSave(parent);
			foreach (CurrentQtyAdjustmentLine child in this)
			{
				child.GenDoAfterSave(parent);
			}
		}

        internal virtual void DoAfterSave(GenCurrentQtyAdjustment parent)
        {
        }

        #endregion CallBack Methods

        #region CloneFrom

        public virtual void CloneFrom(CurrentQtyAdjustmentLineList source)
        {
            // List change events are turned off while the contents are replaced, so the parent
            // does not rerun its duplicate rule for each removal and addition.
            RaiseListChangedEvents = false;
            // The list is copied before removal because removing from the list while iterating
            // over it directly would break the enumeration.
            List<CurrentQtyAdjustmentLine> temp = new List<CurrentQtyAdjustmentLine>(this);
            foreach (CurrentQtyAdjustmentLine child in temp)
            {
                Remove(child);
            }
            foreach (CurrentQtyAdjustmentLine child in source)
            {
                CurrentQtyAdjustmentLine newCurrentQtyAdjustmentLine = CurrentQtyAdjustmentLine.NewCurrentQtyAdjustmentLine();
                // New line objects are created and filled by copying, so the source lines are
                // never shared between the two lists.
                newCurrentQtyAdjustmentLine.CloneFrom(child);
                Add(newCurrentQtyAdjustmentLine);
            }
            RaiseListChangedEvents = true;
        }

        #endregion

        #region DataPortal Methods

        /// <summary>
        /// This method reads the data from the given reader and loads the child objects.
        /// </summary>
        /// <param name="dr">The DataReader object.</param>
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Clear existing data, if present.
            Clear();

            // Loop through the data and insert elements to the internal collection
            while (dr.Read())
            {
                Add(CurrentQtyAdjustmentLine.GetCurrentQtyAdjustmentLine(dr));
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// This method saves the child objects to the database.
        /// It deletes the removed items and inserts or updates the remaining ones.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="cn">current SqlConnection</param>
        internal virtual void Update(GenCurrentQtyAdjustment parent, SqlConnection cn)
        {
            RaiseListChangedEvents = false;

            // Loop through each deleted child object and call its DeleteSelf() method.
            foreach (CurrentQtyAdjustmentLine child in DeletedList)
            {
                child.DeleteSelf(parent, cn);
            }

            // Clear the list of deleted objects.
            DeletedList.Clear();

            // Loop through each non-deleted child object and call its Update() method.
            foreach (CurrentQtyAdjustmentLine child in this)
            {
                // If the item is marked new, call the Insert() method.
                if (child.IsNew)
                {
                    child.Insert(parent, cn);
                }
                    // Else call the Update() method.
                else
                {
                    child.Update(parent, cn);
                }
            }

            RaiseListChangedEvents = true;
        }

        #endregion

        #region Util
       
        public virtual List<CurrentQtyAdjustmentLine> ExportToList()
        {
            List<CurrentQtyAdjustmentLine> returnList = new List<CurrentQtyAdjustmentLine>();
            foreach (CurrentQtyAdjustmentLine item in this)
            {
                returnList.Add(item);
            }
            return returnList;
        }

        #endregion Util
    }
}
