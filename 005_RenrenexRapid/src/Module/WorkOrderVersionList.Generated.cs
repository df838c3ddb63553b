using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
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
	/// WorkOrderVersion objects (read/write)<br />
	/// This class is the collection of <see cref="WorkOrderVersion"/> items.
	/// </summary>
	[Serializable]
	public class GenWorkOrderVersionList : Csla.BusinessListBase<WorkOrderVersionList, WorkOrderVersion>
	{
        #region common
        #region Common Nested class
        /// <summary>
        /// Get from stored procedure with parameters
        /// </summary>
        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            internal int? WorkOrderId;

            internal WorkOrderVersionList list;
            public GenGetFromStoredProcedureCommand(int? WorkOrderId)
            {
                this.WorkOrderId = WorkOrderId;
            }
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_INV_WorkOrder_GetVersionList";
                        AddParameters(cmd);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            list = WorkOrderVersionList.GetWorkOrderVersionList(dr);
                        }
                        ExtractOutputParameters(cmd);
                    }
                }
            }
            protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@WorkOrderId", WorkOrderId);
            }
            public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
            {
            }
        }
        #endregion

        /// <summary>
        /// Gets the line number of the object in the collection.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>If the item is not in the list, return null.</returns>
        public virtual int? GetLineNumber(WorkOrderVersion item)
        {
            int lineNo = 0;
            foreach (WorkOrderVersion child in this)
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
        public virtual void AddNewWorkOrderVersion()
        {
            WorkOrderVersion workOrderVersion = WorkOrderVersion.NewWorkOrderVersion();
            this.Add(workOrderVersion);
            workOrderVersion.DoSetDefaultValues();
        }

        /// <summary>
        /// Adds a new object to the collection.
        /// </summary>
        /// <returns>The newly added object.</returns>
        public WorkOrderVersion AddNew()
        {
            WorkOrderVersion workOrderVersion = WorkOrderVersion.NewWorkOrderVersion();
            this.Add(workOrderVersion);
            workOrderVersion.DoSetDefaultValues();
            return workOrderVersion;
        }

        protected override object AddNewCore()
		{
            WorkOrderVersion workOrderVersion = WorkOrderVersion.NewWorkOrderVersion();
            this.Add(workOrderVersion);
            workOrderVersion.DoSetDefaultValues();
            return workOrderVersion;
		}

        protected GenWorkOrderVersionList()
        {
            this.AllowNew = true;
            MarkAsChild();
        }

        /// <summary>
        /// Clones the object from the source.
        /// </summary>
        /// <param name="source">The source.</param>
		public virtual void CloneFrom( WorkOrderVersionList source )
		{
			//Runs without raising events
 			this.RaiseListChangedEvents = false;
	
            // Remove the previous records
            List<WorkOrderVersion>	itemsToRemove = new List<WorkOrderVersion>(this);
			foreach (WorkOrderVersion child in itemsToRemove)
			{
				base.Remove(child);
			}
	
            //Clone all of the child objects
			foreach (WorkOrderVersion child in 
				(System.Collections.ObjectModel.Collection<WorkOrderVersion>)source)
			{
				WorkOrderVersion workOrderVersion = WorkOrderVersion.NewWorkOrderVersion();
				workOrderVersion.CloneFrom(child);
				this.Add(workOrderVersion);
			}
			this.RaiseListChangedEvents = true;
		}

        #region Data Access

		/// <summary>
		/// Loads a <see cref="WorkOrderVersionList"/> collection from the database.
		/// </summary>
        internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(WorkOrderVersion.GetWorkOrderVersion(dr));
			}
			this.RaiseListChangedEvents = true;
			


		}

        public virtual List<WorkOrderVersion> ExportToList()
        {
            List<WorkOrderVersion> list = new List<WorkOrderVersion>();
            foreach (WorkOrderVersion item in this)
            {
                list.Add(item);
            }
            return list;
        }
        #endregion
	}
}
