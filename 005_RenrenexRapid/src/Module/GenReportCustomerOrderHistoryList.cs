using System;
using Csla;
using Csla.Validation;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Renrenex.Rapid;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Reports;
using Microsoft.Win32;
namespace Renrenex.Rapid.Module {
	/// <summary>
	/// ReportCustomerOrderHistoryList (editable child list).<br/>
	/// This is a generated base class of <see cref="ReportCustomerOrderHistoryList"/> business object.
	/// <br/>
	/// The items of the collection are <see cref="ReportCustomerOrderHistory"/> objects.
	/// </summary>
	[Serializable]
	public class GenReportCustomerOrderHistoryList : BusinessListBase<ReportCustomerOrderHistoryList, ReportCustomerOrderHistory>
	{

		#region Business Methods

		/// <summary>
		/// Gets the index of an item.
		/// </summary>
		/// <returns>The line number of the item.</returns>
		public virtual int? GetLineNumber(ReportCustomerOrderHistory item)
		{
			// Line numbers are 1-based, so the first item gives 1. Items are matched with ==, and
			// null is returned when the item is not in this list.
			for (int index = 0; index < Count; index++)
				if (item == this[index])
					return index + 1;

			return null;
		}

		/// <summary>
		/// Adds a new <see cref="ReportCustomerOrderHistory"/> item to the collection.
		/// </summary>
		public virtual void AddNewReportCustomerOrderHistory()
		{
			// The child is added to the list before its defaults are set. AddNew and AddNewCore
			// keep the same order.
			ReportCustomerOrderHistory child = ReportCustomerOrderHistory.NewReportCustomerOrderHistory();
			base.Add(child);
			child.DoSetDefaultValues();
		}

		/// <summary>
		/// Adds a new ReportCustomerOrderHistory item to the collection.
		/// </summary>
		/// <returns>The ReportCustomerOrderHistory that was added.</returns>
		public ReportCustomerOrderHistory AddNew()
		{
			// This is the same as AddNewReportCustomerOrderHistory, except the new child is
			// returned to the caller.
			ReportCustomerOrderHistory child = ReportCustomerOrderHistory.NewReportCustomerOrderHistory();
			base.Add(child);
			child.DoSetDefaultValues();
			
			return child;
		}

		/// <summary>
		/// Adds a new ReportCustomerOrderHistory item to the collection.
		/// </summary>
		/// <returns>The ReportCustomerOrderHistory that was added.</returns>
		protected override object AddNewCore()
		{
			// This is called by data binding when a bound grid requests a new row, and it returns
			// the added child.
			ReportCustomerOrderHistory child = ReportCustomerOrderHistory.NewReportCustomerOrderHistory();
			base.Add(child);
			child.DoSetDefaultValues();

			return child;
		}

		#endregion // Business Methods

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GenReportCustomerOrderHistoryList"/> class.
		/// </summary>
		protected GenReportCustomerOrderHistoryList()
		{
			// This lets binding and AddNewCore create new rows.
			AllowNew = true;
			// As a child list it is saved through its parent object rather than on its own.
			MarkAsChild();
		}

		#endregion // Constructor

		#region Cloning

		/// <summary>
		/// Clones a <see cref="ReportCustomerOrderHistoryList"/> collection.
		/// </summary>
		/// <param name="source">The source <see cref="ReportCustomerOrderHistoryList"/>.</param>
		public virtual void CloneFrom(ReportCustomerOrderHistoryList source)
		{
			// List change events are held back while the whole contents are replaced, so bound
			// controls are not notified once per item. They are turned back on at the end.
			this.RaiseListChangedEvents = false;

			// remove all items
			List<ReportCustomerOrderHistory> itemsToClone = new List<ReportCustomerOrderHistory>(this);
			foreach (ReportCustomerOrderHistory itemToRemove in itemsToClone)
				this.Remove(itemToRemove);
			
			// clone and add all items from another list
			foreach (ReportCustomerOrderHistory itemToClone in source)
			{
				// Each source item gets a new child instance with its values copied in. The items
				// themselves are not shared between the two lists.
				var newItem = ReportCustomerOrderHistory.NewReportCustomerOrderHistory();
				newItem.CloneFrom(itemToClone);
				this.Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion // Cloning

		#region Data Access

		/// <summary>
		/// Loads all <see cref="ReportCustomerOrderHistoryList"/> collection items from the given SafeDataReader.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		internal virtual void Fetch(NullableDataReader dr)
		{
			// Events are held back during the bulk load and re-enabled once all rows are added.
			this.RaiseListChangedEvents = false;
			// Existing rows are cleared so a repeated fetch replaces the contents instead of
			// adding to them.
			Clear();

		  while (dr.Read())
		  {
			  Add(ReportCustomerOrderHistory.GetReportCustomerOrderHistory(dr));
		  }

			this.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Export all items to a list of values
		/// </summary>
		/// <returns></returns>
		public virtual List<ReportCustomerOrderHistory> ExportToList()
		{
			// The new list holds the same item instances. Adding to it or removing from it does
			// not change this collection.
			List<ReportCustomerOrderHistory> result = new List<ReportCustomerOrderHistory>();
			foreach (ReportCustomerOrderHistory item in this)
				result.Add(item);

			return result;
		}

		#endregion // Data Access

		#region DataPortal Hooks

        #region GetFromStoredProcedure Method

		/// <summary>
		/// Represents the C# DataPortal command object to select ReportCustomerOrderHistoryList.
		/// </summary>
		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
		
			#region Fields

			/// <summary>
			/// The field names use the @ verbatim prefix so they match the procedure parameter
			/// names. The constructor assigns every one of them.
			/// </summary>
			internal byte[] @OrderStatus;
	
			internal SmartDate? @CombinedDateFrom;
	
			internal SmartDate? @CombinedDateTo;
	
			internal SmartDate? @OrderDateFrom;
	
			internal SmartDate? @OrderDateTo;
	
			internal string @SoCustom1;
	
			internal string @SoCustom2;
	
			internal string @SoCustom3;
	
			internal int? @SoLocationId;
	
			internal int? @SoCustomerId;
	
			internal int? @SoPaymentTermsId;
	
			internal string @PaymentMethod;
	
			internal int? @CategoryId;
	
			internal byte[] @ProdId;
	
			internal string @ProductCustom1;
	
			internal string @ProductCustom2;
	
			internal string @ProductCustom3;
	
			internal string @ProductCustom4;
	
			internal string @ProductCustom5;
	
			internal string @ProductCustom6;
	
			internal string @ProductCustom7;
	
			internal string @ProductCustom8;
	
			internal string @ProductCustom9;
	
			internal string @ProductCustom10;
	
			internal string @CustomerCustom1;
	
			internal string @CustomerCustom2;
	
			internal string @CustomerCustom3;
	
			internal string @CustomerCustom4;
	
			internal string @CustomerCustom5;
	
			internal string @CustomerCustom6;
	
			internal string @CustomerCustom7;
	
			internal string @CustomerCustom8;
	
			internal string @CustomerCustom9;
	
			internal string @CustomerCustom10;
	
			internal bool? @UseCurrentCost;
	
			/// <summary>
			/// Holder for the returned collection of ReportCustomerOrderHistory objects.
			/// </summary>
			internal ReportCustomerOrderHistoryList list = null;
			#endregion

			#region Constructors

			/// <summary>
			/// Initializes a new instance of the GenGetFromStoredProcedureCommand class.
			/// </summary>
			/// <param name="OrderStatus">N: New, H: Held, O: Open, W: Worked, S: Shipped, B: Backordered, F: Filled, C: Cancelled</param>
			/// <param name="CombinedDateFrom">Combined Date From</param>
			/// <param name="CombinedDateTo">Combined Date To</param>
			/// <param name="OrderDateFrom">Order Date From</param>
			/// <param name="OrderDateTo">Order Date To</param>
			/// <param name="SoCustom1">SO Custom 1</param>
			/// <param name="SoCustom2">SO Custom 2</param>
			/// <param name="SoCustom3">SO Custom 3</param>
			/// <param name="SoLocationId">SO Location Id</param>
			/// <param name="SoCustomerId">SO Customer Id</param>
			/// <param name="SoPaymentTermsId">SO Payment Terms Id</param>
			/// <param name="PaymentMethod">Payment Method</param>
			/// <param name="CategoryId">Category Id</param>
			/// <param name="ProdId">Prod Id</param>
			/// <param name="ProductCustom1">Product Custom 1</param>
			/// <param name="ProductCustom2">Product Custom 2</param>
			/// <param name="ProductCustom3">Product Custom 3</param>
			/// <param name="ProductCustom4">Product Custom 4</param>
			/// <param name="ProductCustom5">Product Custom 5</param>
			/// <param name="ProductCustom6">Product Custom 6</param>
			/// <param name="ProductCustom7">Product Custom 7</param>
			/// <param name="ProductCustom8">Product Custom 8</param>
			/// <param name="ProductCustom9">Product Custom 9</param>
			/// <param name="ProductCustom10">Product Custom 10</param>
			/// <param name="CustomerCustom1">Customer Custom 1</param>
			/// <param name="CustomerCustom2">Customer Custom 2</param>
			/// <param name="CustomerCustom3">Customer Custom 3</param>
			/// <param name="CustomerCustom4">Customer Custom 4</param>
			/// <param name="CustomerCustom5">Customer Custom 5</param>
			/// <param name="CustomerCustom6">Customer Custom 6</param>
			/// <param name="CustomerCustom7">Customer Custom 7</param>
			/// <param name="CustomerCustom8">Customer Custom 8</param>
			/// <param name="CustomerCustom9">Customer Custom 9</param>
			/// <param name="CustomerCustom10">Customer Custom 10</param>
			/// <param name="UseCurrentCost">Use Current Cost</param>
			public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? UseCurrentCost)
			{
	
				// Each argument is stored unchanged. No filter value is checked or converted here.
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
	
				this.CategoryId = CategoryId;
	
				this.ProdId = ProdId;
	
				this.ProductCustom1 = ProductCustom1;
	
				this.ProductCustom2 = ProductCustom2;
	
				this.ProductCustom3 = ProductCustom3;
	
				this.ProductCustom4 = ProductCustom4;
	
				this.ProductCustom5 = ProductCustom5;
	
				this.ProductCustom6 = ProductCustom6;
	
				this.ProductCustom7 = ProductCustom7;
	
				this.ProductCustom8 = ProductCustom8;
	
				this.ProductCustom9 = ProductCustom9;
	
				this.ProductCustom10 = ProductCustom10;
	
				this.CustomerCustom1 = CustomerCustom1;
	
				this.CustomerCustom2 = CustomerCustom2;
	
				this.CustomerCustom3 = CustomerCustom3;
	
				this.CustomerCustom4 = CustomerCustom4;
	
				this.CustomerCustom5 = CustomerCustom5;
	
				this.CustomerCustom6 = CustomerCustom6;
	
				this.CustomerCustom7 = CustomerCustom7;
	
				this.CustomerCustom8 = CustomerCustom8;
	
				this.CustomerCustom9 = CustomerCustom9;
	
				this.CustomerCustom10 = CustomerCustom10;
	
				this.UseCurrentCost = UseCurrentCost;
			}
			#endregion

			#region Methods

			/// <summary>
			/// Runs on the data portal and performs the fetch. It opens the connection, calls the
			/// procedure, loads the rows and then reads any output parameters.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
			
				// The connection comes from the manager and is released when the manager is
				// disposed at the end of this block.
				using (var mgr = BulkConnection.GetManager()) {
				var cn = mgr.Connection;
				
					using (var cm = cn.CreateCommand())
					{
						// All filters are passed as parameters of the report procedure, so no SQL
						// text is built from the values.
						cm.CommandType = CommandType.StoredProcedure;
						// fetch all children
						cm.CommandText = "_RPT2_CustomerOrderHistory";
						// Parameters must be added before ExecuteReader.
						AddParameters(cm);
						// The reader is read to the end and closed inside this using. Only then
						// does ExtractOutputParameters run, because SqlClient fills output
						// parameter values only after the data reader has been closed.
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The returned list is built from the procedure's result set. Each row
							// becomes one child object through Fetch.
							this.list = ReportCustomerOrderHistoryList.GetReportCustomerOrderHistoryList(dr);
						}
						// get parameters out
						ExtractOutputParameters(cm);
					}
				} // using mgr
			}

			/// <summary>
			/// Add the parameters to the stored procedure call.
			/// </summary>
			protected virtual void AddParameters(SqlCommand cm)
			{
	
			  // The byte array is passed as-is. Each byte is one status code, as listed in the
			  // constructor documentation.
			  cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
				
			  // An unset date passes the empty nullable itself. A set date passes its DBValue.
			  cm.Parameters.AddWithValue("@CombinedDateFrom", !CombinedDateFrom.HasValue? CombinedDateFrom: (object) CombinedDateFrom.Value.DBValue);
				
			  cm.Parameters.AddWithValue("@CombinedDateTo", !CombinedDateTo.HasValue? CombinedDateTo: (object) CombinedDateTo.Value.DBValue);
				
			  cm.Parameters.AddWithValue("@OrderDateFrom", !OrderDateFrom.HasValue? OrderDateFrom: (object) OrderDateFrom.Value.DBValue);
				
			  cm.Parameters.AddWithValue("@OrderDateTo", !OrderDateTo.HasValue? OrderDateTo: (object) OrderDateTo.Value.DBValue);
				
			  // Custom field filters are passed as the strings given, with null allowed.
			  cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
				
			  cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
				
			  cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);

			  // A null id is passed through unchanged, like the other optional filters.
			  cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);

			  cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);

			  cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);

			  cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);

			  cm.Parameters.AddWithValue("@CategoryId", CategoryId);

			  // This byte array is passed unchanged, like OrderStatus.
			  cm.Parameters.AddWithValue("@ProdId", ProdId);
				
			  cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1);
				
			  cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2);
				
			  cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3);
				
			  cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4);
				
			  cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5);
				
			  cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6);
				
			  cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7);
				
			  cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8);
				
			  cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9);
				
			  cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10);
				
			  cm.Parameters.AddWithValue("@CustomerCustom1", CustomerCustom1);
				
			  cm.Parameters.AddWithValue("@CustomerCustom2", CustomerCustom2);
				
			  cm.Parameters.AddWithValue("@CustomerCustom3", CustomerCustom3);
				
			  cm.Parameters.AddWithValue("@CustomerCustom4", CustomerCustom4);
				
			  cm.Parameters.AddWithValue("@CustomerCustom5", CustomerCustom5);
				
			  cm.Parameters.AddWithValue("@CustomerCustom6", CustomerCustom6);
				
			  cm.Parameters.AddWithValue("@CustomerCustom7", CustomerCustom7);
				
			  cm.Parameters.AddWithValue("@CustomerCustom8", CustomerCustom8);
				
			  cm.Parameters.AddWithValue("@CustomerCustom9", CustomerCustom9);
				
			  cm.Parameters.AddWithValue("@CustomerCustom10", CustomerCustom10);
				
			  // A null value means no choice was given for this option.
			  cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
			}
		  
			/// <summary>
			/// Returns output parameters back from the stored procedure using a SqlCommand object.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
			#endregion
		}
		#endregion // GetFromStoredProcedure Method

		#endregion // DataPortal Hooks
	}
}
