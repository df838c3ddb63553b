/*
 * Holds the saved parameters for a customer order history report and loads them through the data
 * portal, either by id or from saved report settings. Editing the invoice-date filter rebuilds the
 * report description from that date range, unless the user typed a description by hand. New
 * parameter sets default to completed orders and landscape layout, and they offer a fixed set of
 * filter fields.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportCustomerOrderHistoryParam: GenReportCustomerOrderHistoryParam
  {
    /// <summary>
    /// Shared instance, created on the first read of SecurityInstance and reused by every later
    /// caller.
    /// </summary>
    protected static ReportCustomerOrderHistoryParam securityInstance;
    public static ReportCustomerOrderHistoryParam SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportCustomerOrderHistoryParam(); 
            return securityInstance; }
    }
    
    #region Factory Methods

    public static ReportCustomerOrderHistoryParam GetReportCustomerOrderHistoryParam(int id)
    {
        return DataPortal.Fetch<ReportCustomerOrderHistoryParam>(new Criteria(id));
    }
    
    public static ReportCustomerOrderHistoryParam GetReportCustomerOrderHistoryParam(SavedReportSettings s)
    {
      return DataPortal.Fetch<ReportCustomerOrderHistoryParam>(new Criteria(s));
    }

    #endregion
    
    public ReportCustomerOrderHistoryParam()
    {
    }
    
    protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
        // Only the invoice-date filter drives the description. An empty description is always
        // regenerated, even if it was marked as manual.
        if (e.PropertyName == "FilterByInvoiceDate")
          if ((string.IsNullOrEmpty(this.ReportDescription)) || !this.IsManualDescription) 
            this.SetAutoDescription(this.DefaultReportDescription());
      };
    }
    
    public string DefaultReportDescription()
    {
      // Both ends of the invoice-date range are passed to the formatter, so the text follows
      // whatever range is currently set.
      return StringUtil.GetDateRangeDescription(this.FilterByInvoiceDate.CslaFromDate, this.FilterByInvoiceDate.CslaToDate);
    }

    public override List<String> GetDefaultFilterByOptions()
    {
      return new List<string>(new string[] { "FilterBySoCustomerId", "FilterByInvoiceDate", "FilterByOrderStatus", "FilterByCategoryId", "FilterByProdId" });
    }

    protected override void SetStaticDefaultValues()
    {
      // The base defaults are applied first, so the order-status and landscape values set here win
      // over them.
      base.SetStaticDefaultValues();
      this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.CompletedList);
      this.IsLandscape = true;
    }
  }
}
