/*
 * Holds one level of the work order line tree; a top-level list knows its WorkOrder, a child list
 * knows its parent line. Fetch reads all lines flat from a reader, and FetchHelper rebuilds the
 * nesting by matching ParentWorkOrderLineId. Saving enters at Update, which treats the list as top
 * level and calls UpdateHelper. That deletes removed lines, then inserts or updates the rest, and
 * each line's own helper recurses into its child list after the line itself is written. List
 * change events are off while fetching and saving.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class WorkOrderLineList : GenWorkOrderLineList
    {
        #region Factory Methods

        [field: NonSerialized, NotUndoable()]
        private WorkOrder _ParentWorkOrder;

        private WorkOrderLine _ParentLine;

        internal static WorkOrderLineList NewWorkOrderLineList()
        {
            return new WorkOrderLineList();
        }

        internal static WorkOrderLineList GetWorkOrderLineList(NullableDataReader dr)
        {
            WorkOrderLineList list = new WorkOrderLineList();
            list.Fetch(dr);
            return list;
        }

        public WorkOrder ParentWorkOrder
        {
            get { return _ParentWorkOrder; }
            internal set { _ParentWorkOrder = value; }
        }

        public WorkOrderLineList()
        {

        }

        /// <summary>
        /// Used by WorkOrderLine for its child list, so lines can walk up to their parent.
        /// </summary>
        public WorkOrderLineList(WorkOrderLine parentLine)
        {
            _ParentLine = parentLine;
        }

        #endregion

        /// <summary>
        /// Parent WorkOrderLine, or null if this is the highest level of the hierarchy (we have to have a seperate list)
        /// </summary>
        public WorkOrderLine ParentLine
        {
            get { return _ParentLine; }
            set { _ParentLine = value; }
        }

        #region Data Access Helpers

        public void MoveChildTo(WorkOrderLine child, WorkOrderLineList newList)
        {
            // The child leaves this list and joins newList. The next save of newList writes it
            // with that list's parent line id.
            base.RemoveItemWithoutDeleting(child);
            newList.Add(child);
        }

        /// <summary>
        /// Walks itself and all of its children, yielding them all, functionally.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<WorkOrderLine> AllWorkOrderLines()
        {
            // Yields depth first, each line before its descendants; for lines A(B(C)) and D the
            // order is A, B, C, D.
            foreach (WorkOrderLine line in this)
            {
                foreach (WorkOrderLine child in line.SubtreeLines())
                {
                    yield return child;
                }
            }
        }

        internal override void Update(GenWorkOrder parent, SqlConnection cn)
        {
            this.UpdateHelper((WorkOrder)parent, null, cn);
        }

        internal void UpdateHelper(WorkOrder parentWo, WorkOrderLine parentLine, SqlConnection cn)
        {
            // Stops ListChanged events from firing for each line change during the save.
            this.RaiseListChangedEvents = false;
            // Loop through list and delete any other child objects
            foreach (WorkOrderLine i in DeletedList)
            {
                ((WorkOrderLine)i).DeleteSelf(parentWo, cn);
            }

            // Cleared once processed, so a later save does not handle these lines again.
            DeletedList.Clear();

            foreach (WorkOrderLine o in this)
            {
                // New lines are inserted and the others updated. At top level parentLine is null,
                // so ParentWorkOrderLineId becomes null.
                if (o.IsNew)
                {
                    ((WorkOrderLine)o).InsertHelper(parentWo, parentLine, cn);
                }
                else
                {
                    ((WorkOrderLine)o).UpdateHelper(parentWo, parentLine, cn);
                }
            }

            this.RaiseListChangedEvents = true;
        }

        internal override void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;

            // Emptied first, so fetching again does not duplicate lines.
            this.Clear();

            List<WorkOrderLine> fetchList = new List<WorkOrderLine>();

            while (dr.Read())
            {
                fetchList.Add(WorkOrderLine.GetWorkOrderLine(dr));
            }

            // A null parent id selects the top-level lines.
            FetchHelper(fetchList, null);

            this.RaiseListChangedEvents = true;
        }

        internal void FetchHelper(List<WorkOrderLine> l, Nullable<int> parentWorkOrderLine)
        {
            foreach (WorkOrderLine line in l)
            {
                // A nullable comparison, so null matches null. Rows 1 (no parent), 2 (parent 1)
                // and 3 (parent 2) nest as 1, containing 2, containing 3. A line whose parent id
                // matches no fetched line is never added.
                if(line.ParentWorkOrderLineId == parentWorkOrderLine)
                {
                    Add(line);

                    // Builds this line's children by scanning the same flat list again with its id
                    // as the parent.
                    line.WorkOrderLineList.FetchHelper(l, line.WorkOrderLineId);
                }
            }
        }

        #endregion
    }
}
