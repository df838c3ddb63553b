/*
 * Holds purchase order detail report rows as a CSLA child list, with helpers to add items with
 * default values, rebuild from another list, load from a data reader and copy out to a plain List.
 * A nested command runs the "_RPT2_PurchaseOrderDetails" stored procedure using the filter values
 * given to its constructor. Its DataPortal_ExecuteBody opens a connection from BulkConnection and
 * binds every field in AddParameters. It then builds the result list from the reader and finally
 * calls ExtractOutputParameters, which is empty here but virtual so subclasses can read output
 * values.
 */
namespace Renrenex.Rapid.Module
{
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Data.SqlClient;

   using Csla;
   using Csla.Data;

   using Renrenex.Rapid.Base;

   [Serializable()]
   public class GenReportPurchaseOrderDetailsList : BusinessListBase<ReportPurchaseOrderDetailsList, ReportPurchaseOrderDetails>

   {
      #region Business Methods

      /// <summary>
      /// Scans the list in order and returns the 1-based position of the first element for which
      /// item == this[i], so the third element gives 3; returns null for an empty list or an item
      /// not in it.
      /// </summary>
      public virtual int? GetLineNumber(ReportPurchaseOrderDetails item)
      {
         for (int i = 0; i < this.Count; i++)
            if (item == this[i])
               return i + 1;
         return null;
      }

/// <summary>
/// Adds first and applies defaults afterwards, so DoSetDefaultValues runs while the item is already
/// in this list; AddNew and AddNewCore keep the same order.
/// </summary>
public virtual void AddNewReportPurchaseOrderDetails()
{
   ReportPurchaseOrderDetails item = ReportPurchaseOrderDetails.NewReportPurchaseOrderDetails();
   Add(item);
   item.DoSetDefaultValues();
}

public ReportPurchaseOrderDetails AddNew()
{
   ReportPurchaseOrderDetails item = ReportPurchaseOrderDetails.NewReportPurchaseOrderDetails();
   Add(item);
   item.DoSetDefaultValues();
   return item;
}
/// <summary>
/// BindingList calls this from its AddNew path, for example when a bound grid creates a row; it
/// returns the new, already added item.
/// </summary>
protected override object AddNewCore()
{
   ReportPurchaseOrderDetails item = ReportPurchaseOrderDetails.NewReportPurchaseOrderDetails();
   Add(item);
   item.DoSetDefaultValues();
   return item;
}

      #endregion // Business Methods

      #region Constructor

      /// <summary>
      /// AllowNew lets binding-driven AddNew reach AddNewCore; MarkAsChild makes this a CSLA child
      /// list that is saved through its parent rather than on its own.
      /// </summary>
      protected GenReportPurchaseOrderDetailsList()
      { 

         AllowNew = true;
         /* Use factory methods and do not use direct creation.*/
         MarkAsChild();
      }

      #endregion // Constructor

      #region Clone

      /// <summary>
      /// Rebuilds this list as copies of source: each source child is cloned into a new item, so
      /// afterwards the two lists share no item objects.
      /// </summary>
      public virtual void CloneFrom(ReportPurchaseOrderDetailsList source)
      {
         this.RaiseListChangedEvents = false;
         // Removes items from a snapshot, because removing from this list while enumerating it
         // would invalidate the enumerator.
         List<ReportPurchaseOrderDetails> emptylist = new List<ReportPurchaseOrderDetails>(this);
         foreach (ReportPurchaseOrderDetails item in emptylist)
            Remove(item);
         foreach (ReportPurchaseOrderDetails child in (Collection<ReportPurchaseOrderDetails>)source)
         {
            ReportPurchaseOrderDetails obj = ReportPurchaseOrderDetails.NewReportPurchaseOrderDetails();
            obj.CloneFrom(child);
            Add(obj);
         }

         this.RaiseListChangedEvents = true;
      }

      #endregion  // Clone
      #region " Fetch "

      /// <summary>
      /// Replaces the contents with one child per row until Read returns false; a reader with no
      /// rows leaves the list empty. List change events are off during the load.
      /// </summary>
      internal virtual void Fetch(NullableDataReader dr)
      {
         RaiseListChangedEvents = false;
         Clear();
         while (dr.Read())
         {
            Add(ReportPurchaseOrderDetails.GetReportPurchaseOrderDetails(dr));
         }
         RaiseListChangedEvents = true;
      }

      #endregion  // Fetch




      /// <summary>
      /// Makes a shallow copy that holds the same item references in the same order; later changes
      /// to the returned List do not affect this collection.
      /// </summary>
      public virtual List<ReportPurchaseOrderDetails> ExportToList()
      {
         List<ReportPurchaseOrderDetails> list = new List<ReportPurchaseOrderDetails>();
         foreach (ReportPurchaseOrderDetails item in this)
         {
            list.Add(item);
         }

         return list;
      }

      #region " GetFromStoredProcedure "

      [Serializable()]
      public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
      {
         #region Members

         /// <summary>
         /// Filter values that are passed as same-named stored procedure parameters; they are set
         /// only by the constructor.
         /// </summary>
         internal int? CategoryId;
         internal byte[] ProdId;
         internal string ProductCustom1;
         internal string ProductCustom2;
         internal string ProductCustom3;
         internal string ProductCustom4;
         internal string ProductCustom5;
         internal string ProductCustom6;
         internal string ProductCustom7;
         internal string ProductCustom8;
         internal string ProductCustom9;
         internal string ProductCustom10;
         internal byte[] PoStatus;
         internal SmartDate? PoDateFrom;
         internal SmartDate? PoDateTo;
         internal string PoCustom1;
         internal string PoCustom2;
         internal string PoCustom3;
         internal int? PoLocationId;
         internal int? PoVendorId;
         internal int? PoPaymentTermsId;
         internal int? PoCurrencyId;
         #endregion
         #region Properties


         /// <summary>
         /// Stays null until DataPortal_ExecuteBody has run, and then holds the rows the procedure
         /// returned.
         /// </summary>
         internal ReportPurchaseOrderDetailsList list;

         #endregion
         #region Child Data Portal Methods
         /// <summary>
         /// Constructor
         /// </summary>
         public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId)
         {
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
            this.PoStatus = PoStatus;
            this.PoDateFrom = PoDateFrom;
            this.PoDateTo = PoDateTo;
            this.PoCustom1 = PoCustom1;
            this.PoCustom2 = PoCustom2;
            this.PoCustom3 = PoCustom3;
            this.PoLocationId = PoLocationId;
            this.PoVendorId = PoVendorId;
            this.PoPaymentTermsId = PoPaymentTermsId;
            this.PoCurrencyId = PoCurrencyId;
         }
         

         protected override void DataPortal_ExecuteBody()
         {
             // The using blocks dispose the reader, the command and the connection manager in
             // reverse order, even when the procedure throws.
             using (ConnectionManager cnm = BulkConnection.GetManager())
             {
                SqlConnection cn = cnm.Connection;
            using (SqlCommand cm = cn.CreateCommand())
            {
            cm.CommandType = System.Data.CommandType.StoredProcedure;
            cm.CommandText = "_RPT2_PurchaseOrderDetails";
            AddParameters(cm);
                  // The reader is disposed before ExtractOutputParameters runs, because SQL Server
                  // output parameter values become available only after the reader is closed.
                  using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                     list = ReportPurchaseOrderDetailsList.GetReportPurchaseOrderDetailsList(dr);
                  ExtractOutputParameters(cm);
               }
            }
         }

         protected virtual void AddParameters(SqlCommand cm)
         {
            // AddWithValue infers each SQL type from the runtime value; a null field sets the
            // parameter's Value to null, not to DBNull.Value.
            cm.Parameters.AddWithValue("@CategoryId", this.CategoryId);
            cm.Parameters.AddWithValue("@ProdId", this.ProdId);
            cm.Parameters.AddWithValue("@ProductCustom1", this.ProductCustom1);
            cm.Parameters.AddWithValue("@ProductCustom2", this.ProductCustom2);
            cm.Parameters.AddWithValue("@ProductCustom3", this.ProductCustom3);
            cm.Parameters.AddWithValue("@ProductCustom4", this.ProductCustom4);
            cm.Parameters.AddWithValue("@ProductCustom5", this.ProductCustom5);
            cm.Parameters.AddWithValue("@ProductCustom6", this.ProductCustom6);
            cm.Parameters.AddWithValue("@ProductCustom7", this.ProductCustom7);
            cm.Parameters.AddWithValue("@ProductCustom8", this.ProductCustom8);
            cm.Parameters.AddWithValue("@ProductCustom9", this.ProductCustom9);
            cm.Parameters.AddWithValue("@ProductCustom10", this.ProductCustom10);
            cm.Parameters.AddWithValue("@PoStatus", this.PoStatus);
            // A set SmartDate is unwrapped to its DBValue; an unset nullable boxes to null, so
            // PoDateFrom = null leaves the parameter value null.
            cm.Parameters.AddWithValue("@PoDateFrom", this.PoDateFrom.HasValue ? this.PoDateFrom.Value.DBValue : (object)this.PoDateFrom);
            cm.Parameters.AddWithValue("@PoDateTo", this.PoDateTo.HasValue ? this.PoDateTo.Value.DBValue : (object)this.PoDateTo);
            cm.Parameters.AddWithValue("@PoCustom1", this.PoCustom1);
            cm.Parameters.AddWithValue("@PoCustom2", this.PoCustom2);
            cm.Parameters.AddWithValue("@PoCustom3", this.PoCustom3);
            cm.Parameters.AddWithValue("@PoLocationId", this.PoLocationId);
            cm.Parameters.AddWithValue("@PoVendorId", this.PoVendorId);
            cm.Parameters.AddWithValue("@PoPaymentTermsId", this.PoPaymentTermsId);
            cm.Parameters.AddWithValue("@PoCurrencyId", this.PoCurrencyId);
         }

         /// <summary>
         /// Runs after the reader is closed; the override point for reading output parameters.
         /// </summary>
         public virtual void ExtractOutputParameters(SqlCommand cm)
         {

         }

         #endregion

      }

      #endregion // GetFromStoredProcedure
   }
}
