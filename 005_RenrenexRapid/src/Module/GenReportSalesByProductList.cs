/*
 * Holds a child list of ReportSalesByProduct rows and a nested command that fills such a list by
 * running a stored procedure. New items come from three add paths that each create an item, add
 * it, then set its defaults. CloneFrom swaps the contents for fresh copies of another list's
 * items, and Fetch rebuilds the list from an open data reader. The command stores its filter
 * values in its constructor, binds them as parameters in DataPortal_ExecuteBody, and loads its
 * list field from the result set. ExtractOutputParameters is called only after the reader's using
 * block has ended.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
[Serializable]
public class GenReportSalesByProductList : BusinessListBase<ReportSalesByProductList, ReportSalesByProduct>
{
    #region "Support methods"
    /// <summary>
    /// Finds the item by reference identity and returns its 1-based position. The object casts keep
    /// the comparison a reference check even if == is overloaded. For example, an item at index 2
    /// gives 3, and an item that is not in the list gives null.
    /// </summary>
    public virtual int? GetLineNumber(ReportSalesByProduct item)
    {
        for (int i = 0; i <= Count - 1; i++)
        {
            if ((object)item == (object)this[i])
            {
                return i + 1;
            }
        }

        return null;
    }

    public virtual void AddNewReportSalesByProduct()
    {
        var item = ReportSalesByProduct.NewReportSalesByProduct();
        // The item is added before its defaults are set, and the other two add paths keep the same
        // order.
        Add(item);
        item.DoSetDefaultValues();
    }

    public ReportSalesByProduct AddNew()
    {
        var item = ReportSalesByProduct.NewReportSalesByProduct();
        Add(item);
        item.DoSetDefaultValues();
        return item;
    }

    /// <summary>
    /// This is the binding add-new hook, so grids bound to the list get a defaulted item through
    /// the same steps as AddNew.
    /// </summary>
    protected override object AddNewCore()
    {
        var item = ReportSalesByProduct.NewReportSalesByProduct();
        Add(item);
        item.DoSetDefaultValues();
        return item;
    }
    #endregion

    #region "Constructor"

    protected GenReportSalesByProductList()
		: base()
    {
        // AllowNew lets bound controls add rows. MarkAsChild makes the list a child object, so it
        // is saved through its parent rather than on its own.
        AllowNew = true;
        MarkAsChild();
    }

    #endregion

    #region "Clone"

    public virtual void CloneFrom(ReportSalesByProductList source)
    {
        // With list events off, the removals and additions below raise no per-item events. The
        // single ResetBindings at the end tells bound controls to refresh once.
        RaiseListChangedEvents = false;
        // The snapshot is needed because removing items from this list while enumerating it
        // directly would break the enumeration.
        var sourceEnumerator = new List<ReportSalesByProduct>(this);
        foreach (ReportSalesByProduct item in sourceEnumerator)
            Remove(item);
        foreach (ReportSalesByProduct item in source)
        {
            // Each source item is copied into a new item instance, so the two lists do not hold
            // the same item objects.
            var itemClone = ReportSalesByProduct.NewReportSalesByProduct();
            itemClone.CloneFrom(item);
            Add(itemClone);
        }
        RaiseListChangedEvents = true;
        ResetBindings();
    }

    #endregion

    #region "Fetch"

    /// <summary>
    /// Clear comes first, so each fetch replaces the contents instead of appending to them. One
    /// item is built per reader row until Read returns false, so an empty result leaves the list
    /// empty.
    /// </summary>
    internal virtual void Fetch(NullableDataReader dr)
    {
        RaiseListChangedEvents = false;
        Clear();
        while (dr.Read())
            Add(ReportSalesByProduct.GetReportSalesByProduct(dr));
        RaiseListChangedEvents = true;
    }

    /// <summary>
    /// Returns a plain List that holds the same item references in the same order. Adding to or
    /// removing from the returned list does not change this one, but edits to an item show in both.
    /// </summary>
    public virtual List<ReportSalesByProduct> ExportToList()
	{
		var l = new List<ReportSalesByProduct>();
		foreach (var i in this)
			l.Add(i);
		return l;
	}

    #endregion

    #region "Factory Nested Classes"

    /// <summary>
    /// Carries the report filters to the data portal, runs the stored procedure there, and brings
    /// the loaded list back in the list field.
    /// </summary>
    [Serializable()]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
    {
        /// <summary>
        /// OrderStatus and ProdId are passed as byte arrays and bound unchanged as parameter
        /// values.
        /// </summary>
        internal byte[] OrderStatus;
        internal SmartDate? CombinedDateFrom;
        internal SmartDate? CombinedDateTo;
        internal SmartDate? OrderDateFrom;
        internal SmartDate? OrderDateTo;
        internal SmartDate? RequestedShipDateFrom;
        internal SmartDate? RequestedShipDateTo;
        internal string SoCustom1;
        internal string SoCustom2;
        internal string SoCustom3;
        internal int? SoLocationId;
        internal int? SoCustomerId;
        internal int? SoPaymentTermsId;
        internal int? SoPricingSchemeId;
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
        internal bool? UseCurrentCost;

        /// <summary>
        /// Stays null until DataPortal_ExecuteBody runs, and after that holds the rows read from
        /// the procedure's result set.
        /// </summary>
        internal ReportSalesByProductList list;

        /// <summary>
        /// Each argument is stored unchanged in the field with the same name. Nothing is checked
        /// here, so null filters reach AddParameters as null.
        /// </summary>
        public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, int? SoPricingSchemeId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, bool? UseCurrentCost)
        {
            this.OrderStatus = OrderStatus;
            this.CombinedDateFrom = CombinedDateFrom;
            this.CombinedDateTo = CombinedDateTo;
            this.OrderDateFrom = OrderDateFrom;
            this.OrderDateTo = OrderDateTo;
            this.RequestedShipDateFrom = RequestedShipDateFrom;
            this.RequestedShipDateTo = RequestedShipDateTo;
            this.SoCustom1 = SoCustom1;
            this.SoCustom2 = SoCustom2;
            this.SoCustom3 = SoCustom3;
            this.SoLocationId = SoLocationId;
            this.SoCustomerId = SoCustomerId;
            this.SoPaymentTermsId = SoPaymentTermsId;
            this.SoPricingSchemeId = SoPricingSchemeId;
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
            this.UseCurrentCost = UseCurrentCost;

        }

        protected override void DataPortal_ExecuteBody()
        {
            // The connection manager and the command are disposed when their using blocks end,
            // even if the procedure throws.
            using (var cn = BulkConnection.GetManager())
            {
                using (var cm = cn.Connection.CreateCommand())
                {
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "_RPT2_SalesByProduct";
                    AddParameters(cm);
                    // The reader is wrapped in NullableDataReader before being handed to
                    // ReportSalesByProductList.GetReportSalesByProductList to build the list.
                    using (var dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        list = ReportSalesByProductList.GetReportSalesByProductList(dr);
                    }
                    // With SqlClient, output parameter values can only be read once the reader is
                    // closed, so this call comes after the reader's using block.
                    ExtractOutputParameters(cm);
                }
            }
        }
    
        protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
        {
            // When a value here is null, the parameter's value stays null and SqlClient does not
            // send it. The procedure then uses its own default for that parameter, or fails if it
            // has none.
            cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
            // A null SmartDate stays null, so the parameter is left out. Otherwise DBValue is
            // sent, which is DBNull for an empty SmartDate and the date for a filled one.
            cm.Parameters.AddWithValue("@CombinedDateFrom", CombinedDateFrom == null ? (object) (CombinedDateFrom) : CombinedDateFrom.Value.DBValue);
            cm.Parameters.AddWithValue("@CombinedDateTo", CombinedDateTo == null ? (object) (CombinedDateTo) : CombinedDateTo.Value.DBValue);
            cm.Parameters.AddWithValue("@OrderDateFrom", OrderDateFrom == null ? (object) (OrderDateFrom) : OrderDateFrom.Value.DBValue);
            cm.Parameters.AddWithValue("@OrderDateTo", OrderDateTo == null ? (object) (OrderDateTo) : OrderDateTo.Value.DBValue);
            cm.Parameters.AddWithValue("@RequestedShipDateFrom", RequestedShipDateFrom == null ? (object) (RequestedShipDateFrom) : RequestedShipDateFrom.Value.DBValue);
            cm.Parameters.AddWithValue("@RequestedShipDateTo", RequestedShipDateTo == null ? (object) (RequestedShipDateTo) : RequestedShipDateTo.Value.DBValue);
            cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
            cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
            cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
            cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
            cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
            cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
            cm.Parameters.AddWithValue("@SoPricingSchemeId", SoPricingSchemeId);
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
            cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
        }
    
        /// <summary>
        /// Runs after the procedure finishes and is empty here. A subclass can override it to read
        /// output parameter values from cm.
        /// </summary>
        public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
        {

        }    
    }
    #endregion

}
}
