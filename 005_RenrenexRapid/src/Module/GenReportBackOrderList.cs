#region CodeSmith Generated File
//!!																											!!
//!!																											!!
//!! WARNING - Business class will be replaced everytime this is generated									!!
//!!																											!!
//!!																											!!

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// BusinessListBase for ReportBackOrder which is a child class of <see cref="ReportBackOrderList" />. 
	/// </summary>
	/// <remarks>
	/// Most developers will find that it is easier to modify the child class (e.g. <see cref="ReportBackOrderList" />) directly,
	/// as all the code generation techniques that were used to prepare this BusinessListBase ensure that you won't loose
	/// any custom code changes.
	/// <br />
	/// The Fetch method calls Populate, which is the preferred approach when using object initializers (http://msdn.microsoft.com/en-us/library/bb397680.aspx). If you're not, you probably want to override the Fetch method and have it call the parent classes c'tor first.
	/// </remarks>
	[Serializable()]
	public class GenReportBackOrderList : BusinessListBase<ReportBackOrderList, ReportBackOrder>
	{
	#region 	// item count
		/// <summary>
		/// Returns the item number (ordinal position) of the requested item
		/// </summary>
		/// <returns>
		/// Returns the item number (ordinal position) of the requested item.
		/// </returns>
		public virtual int? GetLineNumber(ReportBackOrder item)
		{
			for (int i = 0; i < Count; i++)
			{
				// Matches by identity with ReferenceEquals, not Equals, so two items holding the
				// same values still get their own numbers. The number is 1-based: the item at
				// index 0 returns 1, and the one at index 4 returns 5.
				if (ReferenceEquals(item, this[i])) { return i + 1; }
			}
				
			// Returned when the item is not in this list, including when item is null. Callers
			// must handle a null line number.
			return null;
		}
		
	#endregion
		
	#region 	// AddNew methods

		/// <summary> <see cref="AddNew" />
		/// </summary>
		/// <returns></returns>
		public virtual void AddNewReportBackOrder()
		{
			ReportBackOrder item = ReportBackOrder.NewReportBackOrder();
			this.Add(item);
			// Defaults are applied after the item has been added to the list. AddNew and
			// AddNewCore use the same sequence, so keep all three in step.
			item.DoSetDefaultValues();
		}

		/// <summary>
		/// Adds a new ReportBackOrder to the list. 
		/// </summary>
		/// <returns>A new instance of ReportBackOrder.</returns>
		public ReportBackOrder AddNew()
		{
			ReportBackOrder item = ReportBackOrder.NewReportBackOrder();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Override of AddNewCore. 
		/// </summary>
		/// <remarks>Provide your own implementation of your an ReportBackOrderInfo object and return it back. Should look something like:
		/// <code>
		/// 
		/// ReportBackOrder item = ReportBackOrder.NewReportBackOrder();
		/// this.Add(item);
		/// 
		/// //let's set some stuff.
		/// item.ParentCategory = "SomeValue";
		/// 
		/// return item;
		/// </code></remarks>
		/// <returns>A new instance of ReportBackOrder as an object as the Csla.BusinessListBase`1 requires this method to be overridable.</returns>
		protected override object AddNewCore()
		{
			ReportBackOrder item = ReportBackOrder.NewReportBackOrder();
			this.Add(item);
			// AddNewCore is what data binding calls when AllowNew is true. It follows the same
			// create, add, set-defaults order as AddNew.
			item.DoSetDefaultValues();
			return item;
		}
		#endregion
		
	#region 	// Constructor

		/// <summary>
		/// Default constructor that could be used if you are doing data binding against this intead of a ReportBackOrderInfo object.
		/// </summary>
		protected GenReportBackOrderList() 
		{
			// Without AllowNew, bound grids cannot add rows through AddNewCore.
			this.AllowNew = true;
			// As a CSLA child, this list is saved through its parent object and cannot be saved on
			// its own.
			this.MarkAsChild();  // we are a child class
		}
		#endregion
		
	#region 	// CloneFrom
		
		/// <summary>
		/// Basically do a deep copy of all the items in the source list into this list.
		/// </summary>
		public virtual void CloneFrom(ReportBackOrderList source)
		{
			// List-changed events are suppressed during the bulk remove and add. Bound controls
			// then refresh once, not once per item.
			this.RaiseListChangedEvents = false;
			
			// remove all previous objects.
			 List<ReportBackOrder> deleteList = new List<ReportBackOrder>(this);
			 foreach (ReportBackOrder listItem in deleteList)
			 {
				 this.Remove(listItem);
			 }	
			ReportBackOrder newItem;
			foreach (ReportBackOrder item in source)
			{
				newItem = ReportBackOrder.NewReportBackOrder();
				// Each source item is copied into a fresh ReportBackOrder, so this list never
				// shares item instances with the source.
				newItem.CloneFrom(item);
				Add(newItem);
			}
			
			// Events are turned back on only after every item has been copied.
			this.RaiseListChangedEvents = true;
		}
		#endregion
		
	#region 	// Fetch factory method

		/// <summary>
		/// Used by DataPortal_Fetch during fetching of the object.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{			
			// Events are suppressed so that loading many rows does not raise one change
			// notification per row.
			RaiseListChangedEvents = false;
						
			// Clear out the item we are Hydrating.
			this.Clear();
			
			// Each row of the reader becomes one item, in reader order. An empty result leaves the
			// list empty, because it was cleared above.
			while ( dr.Read() )
			{
				this.Add(ReportBackOrder.GetReportBackOrder(dr));
			}
			
			this.RaiseListChangedEvents = true;
		}
		#endregion
		
	#region 	// Other methods

		/// <summary>
		/// Basically copy our items into a generic list.
		/// </summary>
		/// <returns></returns>
		public virtual List<ReportBackOrder> ExportToList()
		{
			// The items themselves are not copied. The returned list holds the same
			// ReportBackOrder instances, so changes to them show up in this list too.
			List<ReportBackOrder> list = new List<ReportBackOrder>();
			
			foreach (ReportBackOrder item in this)
			{
				list.Add(item);
			}
			return list;
		}
		#endregion
    #region SP Wrappers


        #region _RPT2_BackOrder
	
	
    /// <summary>
    /// This command runs the _RPT2_BackOrder stored procedure with the filter values below. The
    /// resulting list is left in the list field.
    /// </summary>
    [Serializable()]
	public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
	{
									// passed to procedure
			internal System.Byte[] OrderStatus;
												
			internal SmartDate? CombinedDateFrom;
												
			internal SmartDate? CombinedDateTo;
												
			internal SmartDate? OrderDateFrom;
												
			internal SmartDate? OrderDateTo;
												
			internal System.String SoCustom1;
												
			internal System.String SoCustom2;
												
			internal System.String SoCustom3;
												
			internal System.Int32? SoLocationId;
												
			internal System.Int32? SoCustomerId;
												
			internal System.Int32? CategoryId;
												
			internal System.Byte[] ProdId;
												
			internal System.String ProductCustom1;
												
			internal System.String ProductCustom2;
												
			internal System.String ProductCustom3;
												
			internal System.String ProductCustom4;
												
			internal System.String ProductCustom5;
												
			internal System.String ProductCustom6;
												
			internal System.String ProductCustom7;
												
			internal System.String ProductCustom8;
												
			internal System.String ProductCustom9;
												
			internal System.String ProductCustom10;
												
			internal System.Boolean? OptionShowOnlyOutstanding;
												
			internal System.Boolean? UseCurrentCost;
												
			internal ReportBackOrderList list;
			
			/// <summary>
			/// Creates the command with the values that are passed to the stored procedure.
			/// </summary>
			public GenGetFromStoredProcedureCommand( 				
    			System.Byte[] OrderStatus, 				
    			SmartDate? CombinedDateFrom, 				
    			SmartDate? CombinedDateTo, 				
    			SmartDate? OrderDateFrom, 				
    			SmartDate? OrderDateTo, 				
    			System.String SoCustom1, 				
    			System.String SoCustom2, 				
    			System.String SoCustom3, 				
    			System.Int32? SoLocationId, 				
    			System.Int32? SoCustomerId, 				
    			System.Int32? CategoryId, 				
    			System.Byte[] ProdId, 				
    			System.String ProductCustom1, 				
    			System.String ProductCustom2, 				
    			System.String ProductCustom3, 				
    			System.String ProductCustom4, 				
    			System.String ProductCustom5, 				
    			System.String ProductCustom6, 				
    			System.String ProductCustom7, 				
    			System.String ProductCustom8, 				
    			System.String ProductCustom9, 				
    			System.String ProductCustom10, 				
    			System.Boolean? OptionShowOnlyOutstanding, 				
    			System.Boolean? UseCurrentCost			)
			{
													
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
																	
					this.OptionShowOnlyOutstanding = OptionShowOnlyOutstanding;
																	
					this.UseCurrentCost = UseCurrentCost;
							}
			
			protected override void DataPortal_ExecuteBody()
			{
				// The connection comes from BulkConnection's manager and is released when the
				// using block ends.
				using (ConnectionManager cm = BulkConnection.GetManager())
				{
					SqlConnection cn = cm.Connection;
					using (SqlCommand cmd = cn.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "_RPT2_BackOrder";
						
						this.AddParameters(cmd);
	
						// NullableDataReader wraps the raw reader so that database nulls can be
						// read as default or nullable values by the item loader.
						using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
						{
							
                						// The list is built while the reader is still open, inside
                						// this using block, so every row is read before the reader
                						// is disposed.
                						list = ReportBackOrderList.GetReportBackOrderList(dr);
						    
						}
						
									// In ADO.NET, output parameters are filled only after the
									// reader is closed. This call must stay outside the reader's
									// using block.
									ExtractOutputParameters(cmd);
					}
				}
			}
			
			protected virtual void AddParameters(SqlCommand cm)
			{
				// Parameters are bound by name to the stored procedure, so their order here does
				// not matter. Each name must match the procedure's parameter exactly.
				cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);																	
    		    // A null SmartDate is passed through as null. Otherwise DBValue is sent, which
    		    // maps an empty SmartDate to a database null. The same pattern holds for the three
    		    // date parameters below.
    		    cm.Parameters.AddWithValue("@CombinedDateFrom", (CombinedDateFrom == null) ? CombinedDateFrom : CombinedDateFrom.Value.DBValue);																	
    		    cm.Parameters.AddWithValue("@CombinedDateTo", (CombinedDateTo == null) ? CombinedDateTo : CombinedDateTo.Value.DBValue);																	
    		    cm.Parameters.AddWithValue("@OrderDateFrom", (OrderDateFrom == null) ? OrderDateFrom : OrderDateFrom.Value.DBValue);																	
    		    cm.Parameters.AddWithValue("@OrderDateTo", (OrderDateTo == null) ? OrderDateTo : OrderDateTo.Value.DBValue);																	
    		    cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);																	
    		    cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);																	
    		    cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);																	
    		    cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);																	
    		    cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);																	
    		    cm.Parameters.AddWithValue("@CategoryId", CategoryId);																	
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
    		    cm.Parameters.AddWithValue("@OptionShowOnlyOutstanding", OptionShowOnlyOutstanding);																	
    		    cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);																
			}
			
			/// <summary>
			/// Override this to read output parameters. It is called after the reader has been
			/// closed.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
							}
		}
        #endregion
	
	#endregion
	}
}

#endregion
