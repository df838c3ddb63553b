/*
 * Stores the parameters for the customer payment report and loads them through the data portal by
 * id or from saved settings. A change to the last-order-date filter or to either balance bound
 * rebuilds the description, unless the user set a manual one. The description is built from
 * whichever balance bounds and date bounds are filled in. New parameter sets default to valid
 * orders and portrait layout.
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
  public class ReportCustomerPaymentParam: GenReportCustomerPaymentParam
  {
    protected static ReportCustomerPaymentParam securityInstance;
    public static ReportCustomerPaymentParam SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportCustomerPaymentParam(); 
            return securityInstance; }
    }
    
    #region Factory Methods

    public static ReportCustomerPaymentParam GetReportCustomerPaymentParam(int id)
    {
        return DataPortal.Fetch<ReportCustomerPaymentParam>(new Criteria(id));
    }
    
    public static ReportCustomerPaymentParam GetReportCustomerPaymentParam(SavedReportSettings s)
    {
      return DataPortal.Fetch<ReportCustomerPaymentParam>(new Criteria(s));
    }

    #endregion

    public ReportCustomerPaymentParam()
    {
    }

    protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
        // Any of these three properties triggers regeneration. Changes to other filters leave the
        // description alone.
        if (e.PropertyName == "FilterByLastOrderDate" || e.PropertyName == "FilterByCustomerBalanceFrom" || e.PropertyName == "FilterByCustomerBalanceTo")
          if ((string.IsNullOrEmpty(this.ReportDescription)) || !this.IsManualDescription)
            this.SetAutoDescription(this.DefaultReportDescription());
      };
    }

    public string DefaultReportDescription()
    {
      // Builds the balance phrase. With both bounds set, From=100 and To=500 give "balance between
      // 100 and 500". With only From set, the phrase is "balance at least 100", and with only To
      // set it is "balance at most 500". With neither bound, the phrase stays null.
      string sBalanceDesc = null;
      if (this.FilterByCustomerBalanceFrom != null && this.FilterByCustomerBalanceTo != null)
        sBalanceDesc = LanguageHelper.GetMessage("balance between {0} and {1}", null, new string[] {this.FilterByCustomerBalanceFrom.ToString(), this.FilterByCustomerBalanceTo.ToString()});
      else if (this.FilterByCustomerBalanceFrom != null)
        sBalanceDesc = LanguageHelper.GetMessage("balance at least {0}", null, this.FilterByCustomerBalanceFrom.ToString());
      else if (this.FilterByCustomerBalanceTo != null)
        sBalanceDesc = LanguageHelper.GetMessage("balance at most {0}", null, this.FilterByCustomerBalanceTo.ToString());

      string sLastOrderDesc = null;
      // The date bounds are tested with Util.IsEmpty rather than null checks, because they are
      // SmartDate values. The date phrase then uses between, after or before in the same way as
      // the balance phrase.
      bool hasFromDate = !Util.IsEmpty(this.FilterByLastOrderDate.CslaFromDate);
      bool hasToDate = !Util.IsEmpty(this.FilterByLastOrderDate.CslaToDate);
      if (hasFromDate && hasToDate)
        sLastOrderDesc = LanguageHelper.GetMessage("last order between {0} and {1}", null, new string[] { this.FilterByLastOrderDate.CslaFromDate.ToString(), this.FilterByLastOrderDate.CslaToDate.ToString() });
      else if (hasFromDate)
        sLastOrderDesc = LanguageHelper.GetMessage("last order after {0}", null, this.FilterByLastOrderDate.CslaFromDate.ToString());
      else if (hasToDate)
        sLastOrderDesc = LanguageHelper.GetMessage("last order before {0}", null, this.FilterByLastOrderDate.CslaToDate.ToString());

      // Both phrases are joined with "and". If only one exists, the ?? operator picks the non-null
      // one. If there are no filters, the result is an empty string rather than null.
      if (sBalanceDesc != null && sLastOrderDesc != null)
        return LanguageHelper.GetMessage("For customers with {0} and {1}", null, new string[] { sBalanceDesc, sLastOrderDesc});
      else if ((sBalanceDesc ?? sLastOrderDesc) != null)
        return LanguageHelper.GetMessage("For customers with {0}", null, sBalanceDesc ?? sLastOrderDesc);
      else
        return "";
    }

    public override List<String> GetDefaultFilterByOptions()
    {
      // Filter fields offered by default. The balance upper bound is not in this list, although it
      // still affects the description.
      return new List<string>(new string[] { "FilterBySoCustomerId", "FilterByLastOrderDate", "FilterByCustomerBalanceFrom" });
    }

    protected override void SetStaticDefaultValues()
    {
      base.SetStaticDefaultValues();
      // Unlike the order-history report, this report defaults to the valid-order status list and
      // portrait layout.
      this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.ValidOrderList);
      this.IsLandscape = false;
    }
  }
}
