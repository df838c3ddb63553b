using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// GenReportSalesRepReportList.
    /// </summary>
    /// <remarks>
    /// This is a collection of <see cref="ReportSalesRepReport"/> objects.
    /// </remarks>
    [Serializable()]
    public class GenReportSalesRepReportList : BusinessListBase<ReportSalesRepReportList, ReportSalesRepReport>
{
		#region Public Methods

		/// <summary>
		/// Returns the line number of the item in the collection (counting from one).
		/// </summary>
		/// <param name="item">The item to find.</param>
		/// <returns>Returns the item's ordinal position (counting from one).</returns>
		/// <remarks>If the item is not found <see langword="null"/> is returned.</remarks>
		public virtual int? GetLineNumber(ReportSalesRepReport item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Matches by reference, not by value equality, so two rows with identical data
				// still get their own line numbers.
				if (object.ReferenceEquals(item, this[i]))
				{
					// Line numbers count from one, so the first row returns 1; an item not in the
					// list returns null rather than zero.
					return i + 1;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a new instance of <see cref="ReportSalesRepReport"/> to the collection.
		/// </summary>
		public virtual void AddNewReportSalesRepReport()
		{
			ReportSalesRepReport item = ReportSalesRepReport.NewReportSalesRepReport();
			// The item is added before its defaults are set, so defaults are applied while it
			// already belongs to this list.
			base.Add(item);
			item.DoSetDefaultValues();
		}

		/// <summary>
		/// Adds a new instance of <see cref="ReportSalesRepReport"/> to the collection.
		/// </summary>
		public ReportSalesRepReport AddNew()
		{
			ReportSalesRepReport item = ReportSalesRepReport.NewReportSalesRepReport();
			base.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		///<summary>
		/// Implementation of the AddNew functionality.
		///</summary>
		protected override object AddNewCore()
		{
			ReportSalesRepReport item = ReportSalesRepReport.NewReportSalesRepReport();
			base.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		#endregion // Public Methods

		#region Constructor

		/// <summary>
		/// Empty constructor.
		/// </summary>
		protected GenReportSalesRepReportList()
		{
			// The list is a child collection, so it is saved through its parent rather than on its
			// own.
			AllowNew = true;

			// Mark as child object.
			MarkAsChild();
		}

		#endregion // Constructor

		#region Cloning

		/// <summary>
		/// Clone all the items in a list and store all the values locally.
		/// </summary>
		/// <param name="source">Collection of items to clone.</param>
		public virtual void CloneFrom(ReportSalesRepReportList source)
		{
			// List change events stay off during the bulk remove and add so bound controls are not
			// refreshed once per row; they are switched back on only at the end, so an exception
			// from a source item leaves them off.
			RaiseListChangedEvents = false;

			// Removal works on a snapshot copy, since removing from the list while enumerating it
			// would invalidate the enumerator.
			var removeList = new System.Collections.Generic.List<ReportSalesRepReport>(this);

			var item = default(ReportSalesRepReport);
			foreach (var value in removeList)
			{
				item = value;
				// remove those items marked IsNew && the reset of the items
				Remove(item);
			}

			ReportSalesRepReport sourceItem = default(ReportSalesRepReport);
			foreach (ReportSalesRepReport sourceItem_loopVariable in source)
			{
				sourceItem = sourceItem_loopVariable;
				// clone every single one of them.
				item = ReportSalesRepReport.NewReportSalesRepReport();
				// Each row is a fresh instance filled from the source row, so the two lists never
				// share item objects.
				item.CloneFrom(sourceItem);
				Add(item);
			}
			RaiseListChangedEvents = true;
		}

		#endregion // Cloning

		#region Data Access

		/// <summary>
		/// Load all the items from the current record in a SafeDataReader.
		/// </summary>
		/// <param name="dr"><see cref="SafeDataReader"/> pointing to the 'current' record.</param>
		/// <remarks>Typically this is used by 'parent' objects to load child objects from a stored procedure.</remarks>
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Existing rows are cleared first, so fetching twice replaces the rows instead of
			// appending to them.
			Clear();
			// Reads rows until the reader is exhausted; an empty result set leaves the list empty.
			while (dr.Read())
			{
				Add(ReportSalesRepReport.GetReportSalesRepReport(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Export all the items to a generic <see cref="System.Collections.Generic.List{ReportSalesRepReport}"/>.
		/// </summary>
		/// <remarks>Typically this is used to prepare a collection for use by an ASP.NET GridView.</remarks>
		public virtual System.Collections.Generic.List<ReportSalesRepReport> ExportToList()
		{
			// The returned list is a new list holding the same item references, so changes to its
			// rows show in this collection but adding or removing does not.
			System.Collections.Generic.List<ReportSalesRepReport> result = new System.Collections.Generic.List<ReportSalesRepReport>();

			ReportSalesRepReport item = default(ReportSalesRepReport);

			using (var enumerator = GetEnumerator())
			{
			    while (enumerator.MoveNext())
			    {
			        item = enumerator.Current;
			        result.Add(item);
			    }
			}
		    return result;
		}

		#endregion // Data Access

		#region Inner Result Classes

		/// <summary>
		/// DataPortal commands.
		/// </summary>
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase  {
			#region State Fields

			internal byte[] OrderStatus;
			internal SmartDate? CombinedDateFrom;
			internal SmartDate? CombinedDateTo;
			internal SmartDate? OrderDateFrom;
			internal SmartDate? OrderDateTo;
			internal string SoCustom1;
			internal string SoCustom2;
			internal string SoCustom3;
			internal int? SoLocationId;
			internal int? SoCustomerId;
			internal int? SoPaymentTermsId;
			internal string PaymentMethod;
			internal SmartDate? DatePaidFrom;
			internal SmartDate? DatePaidTo;
			internal string SalesRep;
			internal bool? UseCurrentCost;
			internal ReportSalesRepReportList list;
			#endregion

		    ///<summary>
		    ///Constructor
		    ///</summary>
		    public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SalesRep, bool? UseCurrentCost) {
		        this.OrderStatus = OrderStatus;
		        this.CombinedDateFrom = CombinedDateFrom;
		        this.CombinedDateTo = CombinedDateTo;
		        this.OrderDateFrom = OrderDateFrom;
		        this.OrderDateTo = OrderDateTo;
		        this.SoCustom1 = SoCustom1;
		        this.SoCustom2 = SoCustom2;
		        this.SoCustom3 = SoCustom3;
		        this.SoLocationId = SoLocationId;
		        this.SoCustomerId = SoCustomerId;
		        this.SoPaymentTermsId = SoPaymentTermsId;
		        this.PaymentMethod = PaymentMethod;
		        this.DatePaidFrom = DatePaidFrom;
		        this.DatePaidTo = DatePaidTo;
		        this.SalesRep = SalesRep;
		        this.UseCurrentCost = UseCurrentCost;
		    }

		    #region Data Access - Fetch

		    ///<summary>
		    /// Executes this instance.
		    ///</summary>
		    protected override void DataPortal_ExecuteBody() {
		        // The connection comes from the shared manager and is released when the using
		        // block ends, after the command and reader are done.
		        using (var cm2 = BulkConnection.GetManager()) {
		            var cn = cm2.Connection;
		            using (var cmd = cn.CreateCommand()) {
		                cmd.CommandType = CommandType.StoredProcedure;
		                cmd.CommandText = "_RPT2_SalesRep";
		                AddParameters(cmd);
		                // The reader is wrapped so the list can load nullable columns; the whole
		                // result set is consumed into the list before the reader is disposed.
		                using(var dr = new NullableDataReader(cmd.ExecuteReader()))
		                    list = ReportSalesRepReportList.GetReportSalesRepReportList(dr);
		                // Output parameters are read only after the reader has been disposed,
		                // because SqlClient fills OUTPUT values only once the result set is
		                // closed.
		                ExtractOutputParameters(cmd);
		            }
		        }
		    }

		    ///<summary>
		    /// Adds the parameters to the Stored Procedure's IDbCommand.
		    ///</summary>
		    protected virtual void AddParameters(SqlCommand cm) {
		        // Order status is sent as a byte array; null values for this and the other plain
		        // parameters are passed as they are.
		        cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
		        // A null SmartDate? is passed through as a null object rather than reading
		        // DBValue, which would throw on a null nullable. A set SmartDate sends its
		        // DBValue, so an empty SmartDate reaches the procedure as a database null.
		        cm.Parameters.AddWithValue("@CombinedDateFrom", CombinedDateFrom == null ? (object)CombinedDateFrom : CombinedDateFrom.Value.DBValue);
		        cm.Parameters.AddWithValue("@CombinedDateTo", CombinedDateTo == null ? (object)CombinedDateTo : CombinedDateTo.Value.DBValue);
		        cm.Parameters.AddWithValue("@OrderDateFrom", OrderDateFrom == null ? (object)OrderDateFrom : OrderDateFrom.Value.DBValue);
		        cm.Parameters.AddWithValue("@OrderDateTo", OrderDateTo == null ? (object)OrderDateTo : OrderDateTo.Value.DBValue);
		        cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
		        cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
		        cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
		        cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
		        cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
		        cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
		        cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
		        cm.Parameters.AddWithValue("@DatePaidFrom", DatePaidFrom == null ? (object)DatePaidFrom : DatePaidFrom.Value.DBValue);
		        cm.Parameters.AddWithValue("@DatePaidTo", DatePaidTo == null ? (object)DatePaidTo : DatePaidTo.Value.DBValue);
		        cm.Parameters.AddWithValue("@SalesRep", SalesRep);
		        cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
		    }

		    ///<summary>
		    /// Extracts any OUTPUT parameters and fills in the relevant fields.
		    ///</summary>
		    public virtual void ExtractOutputParameters(SqlCommand cm) {
		    }

		    #endregion
		}

#endregion
}
}
