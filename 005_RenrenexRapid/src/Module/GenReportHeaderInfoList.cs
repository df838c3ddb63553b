/*
 * Holds an ordered child collection of ReportHeaderInfo items and the command that loads it. The
 * nested command runs the "_RPT_Company_GetInfo" stored procedure for a CompanyId, passes the open
 * reader to ReportHeaderInfoList.GetReportHeaderInfoList and keeps the result in its list field.
 * Fetch clears the collection and adds one item per row. Every add path creates the item through
 * the factory, adds it to the list, and only then calls DoSetDefaultValues on it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Security.Principal;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ServiceProcess;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// ReportHeaderInfoList (read only collection).<br/>
	/// This is a generated <see cref="GenReportHeaderInfoList"/> base class.
	/// </summary>
	/// <remarks>
	/// This class is an editable child object as well as a serializable object.
	/// </remarks>
	[Serializable]
	public class GenReportHeaderInfoList : BusinessListBase<ReportHeaderInfoList, ReportHeaderInfo>
	{


        #region LineNumber

        /// <summary>
        /// Returns a line number for the item in the current collection.
        /// </summary>
        /// <returns>The line number if the item was found. Otherwise, returns null object</returns>
        public virtual Nullable<int> GetLineNumber(ReportHeaderInfo item)
        {
            // Linear search by reference, not by value, so a distinct object with the same data is
            // not found; an item at index 2 yields line number 3.
            for (int i = 0; i < Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                    return i + 1;
            }
            // Reached for an empty list or any item not held by this list.
            return null;
        }

        #endregion

        #region AddNew from Business Base Overrides

		public virtual void AddNewReportHeaderInfo()
		{
			ReportHeaderInfo item = ReportHeaderInfo.NewReportHeaderInfo();
			Add(item);
			// Defaults are applied after Add, so the item is already in the list when
			// DoSetDefaultValues runs.
			item.DoSetDefaultValues();
		}

        /// <summary>
        /// Adds a new child to the list and returns it.
        /// </summary>
        /// <returns>The child added</returns>
        public ReportHeaderInfo AddNew()
        {
            ReportHeaderInfo item = ReportHeaderInfo.NewReportHeaderInfo();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

		/// <summary>
		/// BindingList.AddNew calls this when a bound control adds a row; it only works while
		/// AllowNew is true.
		/// </summary>
		protected override object AddNewCore()
		{
			ReportHeaderInfo item = ReportHeaderInfo.NewReportHeaderInfo();
			Add(item);
			item.DoSetDefaultValues();
            return item;
        }

		#endregion

		#region Constructor

		protected GenReportHeaderInfoList()
		{
			// Without this, data binding cannot add rows through AddNewCore.
			AllowNew = true;
			MarkAsChild();
		}

		#endregion


		#region Cloning
		/// <summary>
		/// Clone this object from another object
		/// </summary>
		/// <param name="source">Source object to clone from</param>
		public virtual void CloneFrom(ReportHeaderInfoList source)
		{
			// Change events stay off during the bulk remove and re-add so listeners are not
			// notified once per item; they are restored below.
			RaiseListChangedEvents = false;

			
			// Removing is done over a copy because removing from the collection while enumerating
			// it would invalidate the enumerator.
			List<ReportHeaderInfo> childrenToDelete = new List<ReportHeaderInfo>(this);
			foreach (ReportHeaderInfo item in childrenToDelete)
			{
				Remove(item);
			}
			// Child collections
			foreach (ReportHeaderInfo item in source)
			{
				// Each source item is copied into a fresh child, so the two lists never hold the
				// same item objects.
				ReportHeaderInfo newChild = ReportHeaderInfo.NewReportHeaderInfo();
				newChild.CloneFrom(item);
				Add(newChild);
			}
			RaiseListChangedEvents = true;
		}
		#endregion


        #region Data Access

        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Clearing first makes a repeated fetch replace the contents instead of appending to
            // them.
            Clear();
            while (dr.Read())
            {
                Add(ReportHeaderInfo.GetReportHeaderInfo(dr));
            }
            RaiseListChangedEvents = true;
        }
		#endregion Data Access

		[NonSerialized]
		protected static new readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportHeaderInfoList));
        #region Common Properties
        public virtual List<ReportHeaderInfo> ExportToList()
        {
            List<ReportHeaderInfo> list = new List<ReportHeaderInfo>();

            foreach (ReportHeaderInfo item in this)
            {
                list.Add(item);
            }

            return list;
        }
        #endregion

		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{            
			
			#region Variable(s) / Collection(s)      
			internal int? CompanyId;
			internal ReportHeaderInfoList list;
			#endregion			
			#region Constructor
			public GenGetFromStoredProcedureCommand(int? CompanyId)
			{
				this.CompanyId = CompanyId;
			}
			#endregion
            
			#region DataPortal Override			
			

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = BulkConnection.GetManager())
				{
					SqlConnection cn = cm.Connection;
					using (SqlCommand cmd = cn.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "_RPT_Company_GetInfo";
						this.AddParameters(cmd);

						using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
						{                            
     						list=ReportHeaderInfoList.GetReportHeaderInfoList(dr);
						}
                        // Output parameters are read after the reader is disposed, because ADO.NET
                        // fills them only once the reader is closed.
                        this.ExtractOutputParameters(cmd);
					}
				}            
			}

			        
			protected virtual void AddParameters(SqlCommand cm)
			{
	  			cm.Parameters.AddWithValue("@CompanyId", CompanyId);
			} 
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
			#endregion
		}
	}
}
