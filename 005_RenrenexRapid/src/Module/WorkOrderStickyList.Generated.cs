using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Assembly = System.Reflection.Assembly;
using Renrenex.Rapid.Base;
#if (ANDROID || IOS) || WINDOWS_PHONE
using System.Linq;
#else
using System.Data.SqlTypes;
#endif

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// WorkOrderSticky objects (read/write)<br />
	/// This class is the collection of <see cref="WorkOrderSticky"/> items.
	/// </summary>
	[Serializable]
	public class GenWorkOrderStickyList : Csla.BusinessListBase<WorkOrderStickyList, WorkOrderSticky>
	{
        #region common



        /// <summary>
        /// Gets the line number of the object in the collection.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>If the item is not in the list, return null.</returns>
        public virtual int? GetLineNumber(WorkOrderSticky item)
        {
            int lineNo = 0;
            foreach (WorkOrderSticky child in this)
            {
                ++lineNo;
                if (item == child)
                    return lineNo;
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Adds a new object to the collection.
        /// </summary>
        public virtual void AddNewWorkOrderSticky()
        {
            WorkOrderSticky weightCardLine = WorkOrderSticky.NewWorkOrderSticky();
            this.Add(weightCardLine);
            weightCardLine.DoSetDefaultValues();
        }

        /// <summary>
        /// Adds a new object to the collection.
        /// </summary>
        /// <returns>The newly added object.</returns>
        public WorkOrderSticky AddNew()
        {
            WorkOrderSticky weightCardLine = WorkOrderSticky.NewWorkOrderSticky();
            this.Add(weightCardLine);
            weightCardLine.DoSetDefaultValues();
            return weightCardLine;
        }

        protected override object AddNewCore()
		{
            WorkOrderSticky weightCardLine = WorkOrderSticky.NewWorkOrderSticky();
            this.Add(weightCardLine);
            weightCardLine.DoSetDefaultValues();
            return weightCardLine;
		}

        protected GenWorkOrderStickyList()
        {
            this.AllowNew = true;
            MarkAsChild();
        }

        /// <summary>
        /// Clones the object from the source.
        /// </summary>
        /// <param name="source">The source.</param>
		public virtual void CloneFrom( WorkOrderStickyList source )
		{
			//Runs without raising events
 			this.RaiseListChangedEvents = false;
	
            // Remove the previous records
            List<WorkOrderSticky>	itemsToRemove = new List<WorkOrderSticky>(this);
			foreach (WorkOrderSticky child in itemsToRemove)
			{
				base.Remove(child);
			}
	
            //Clone all of the child objects
			foreach (WorkOrderSticky child in 
				(System.Collections.ObjectModel.Collection<WorkOrderSticky>)source)
			{
				WorkOrderSticky workOrderSticky = WorkOrderSticky.NewWorkOrderSticky();
				workOrderSticky.CloneFrom(child);
				this.Add(workOrderSticky);
			}
			this.RaiseListChangedEvents = true;
		}
        /// <summary>
        /// This method should not be normally used.
        /// </summary>
		public void ResetVersion()
		{
                foreach (WorkOrderSticky me in this)
                {
                    me.ResetVersion();
                }

		}


        #region Data Access

		/// <summary>
		/// Loads a <see cref="WorkOrderStickyList"/> collection from the database.
		/// </summary>
        internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(WorkOrderSticky.GetWorkOrderSticky(dr));
			}
			this.RaiseListChangedEvents = true;
			

		}

        internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
		{
			this.RaiseListChangedEvents = false;

			// Loop through each deleted child object
            foreach (WorkOrderSticky obj in DeletedList)
			{
				obj.DeleteSelf(parent,cn);
			}

			// Then clear the list of deleted objects because they are truly gone now.
			DeletedList.Clear();

			// Now loop through the rest of the list saving those that need it.
            foreach (WorkOrderSticky workOrderSticky in this)
            {
				if (workOrderSticky.IsNew)
				{
					workOrderSticky.Insert(parent,cn);
				}
				else
				{
					workOrderSticky.Update(parent,cn);
				}
			}
	
			this.RaiseListChangedEvents = true;
		}
        public virtual List<WorkOrderSticky> ExportToList()
        {
            List<WorkOrderSticky> list = new List<WorkOrderSticky>();
            foreach (WorkOrderSticky item in this)
            {
                list.Add(item);
            }
            return list;
        }
        #endregion

        #region Child Events
        #region Do Before/Update/After
        internal  virtual void GenDoBeforeSave(GenWorkOrder parent)
        {
            this.DoBeforeSave(parent);
            foreach (WorkOrderSticky workOrderSticky in this)
            {
                workOrderSticky.GenDoBeforeSave(parent);
            }
        }
        internal virtual void DoBeforeSave(GenWorkOrder parent)
        {
        }


        internal virtual void GenDoAfterSave(GenWorkOrder parent)
        {
            this.DoAfterSave(parent);
            foreach (WorkOrderSticky workOrderSticky in this)
            {
                workOrderSticky.GenDoAfterSave(parent);
            }

        }

        internal virtual void DoAfterSave(GenWorkOrder parent)
        {
        }
        #endregion

        #endregion
	}
}
