/*
 * Supplies the customer payment summary. GetReportList passes order-status, customer, address,
 * custom-field, last-order-date and balance filters to the stored-procedure wrapper, while eight
 * overrides turn off every address column. The address values can therefore still narrow the rows
 * while never being enabled as output columns.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class ReportCustomerPaymentInfo : GenReportCustomerPaymentInfo
  {
    #region Singleton
    private static ReportCustomerPaymentInfo _Instance;

    public ReportCustomerPaymentInfo()
    { }

    /// <summary>
    /// Shared lazy instance that EnumReports.GetReportInfo returns for CustomerPaymentReport.
    /// </summary>
    public static ReportCustomerPaymentInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportCustomerPaymentInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportCustomerPaymentList GetReportList(ReportCustomerPaymentParam param)
    {
      // Positional call in the wrapper's order. An empty order-status list goes as null, and a
      // non-empty one goes through SQLIntListCreator. The last-order date range gives CSLA from
      // and to values, the balance bounds travel as a from/to pair, and OptionShowOnlyDue is the
      // last argument.
      ReportCustomerPaymentList l = ReportCustomerPaymentList.GetFromStoredProcedure((param.FilterByOrderStatus.Count <= 0 ? null : SQLIntListCreator.GetList(param.FilterByOrderStatus))
                                                       , param.FilterBySoCustomerId
                                                       , param.FilterByCity
                                                       , param.FilterByState
                                                       , param.FilterByPostalCode
                                                       , param.FilterByCountry
                                                       , param.FilterByCustomerCustom1
                                                       , param.FilterByCustomerCustom2
                                                       , param.FilterByCustomerCustom3
                                                       , param.FilterByCustomerCustom4
                                                       , param.FilterByCustomerCustom5
                                                       , param.FilterByCustomerCustom6
                                                       , param.FilterByCustomerCustom7
                                                       , param.FilterByCustomerCustom8
                                                       , param.FilterByCustomerCustom9
                                                       , param.FilterByCustomerCustom10
                                                       , param.FilterByLastOrderDate.CslaFromDate
                                                       , param.FilterByLastOrderDate.CslaToDate
                                                       , param.FilterByCustomerBalanceFrom
                                                       , param.FilterByCustomerBalanceTo
                                                       , param.OptionShowOnlyDue
                                                       );

      return l;
    }

    /// <summary>
    /// This and the address overrides after it all return false unconditionally, regardless of
    /// preferences or rights, so the base class's setting for these columns never applies to this
    /// report.
    /// </summary>
    public override bool DoEnableAddress1()
    {
      return false;
    }

    public override bool DoEnableAddress2()
    {
      return false;
    }

    public override bool DoEnableAddressRemarks()
    {
      return false;
    }

    public override bool DoEnableAddressType()
    {
      return false;
    }

    /// <summary>
    /// City, country, state and postal code are filters in GetReportList, yet they stay disabled as
    /// columns here.
    /// </summary>
    public override bool DoEnableCity()
    {
      return false;
    }

    public override bool DoEnableCountry()
    {
      return false;
    }

    public override bool DoEnableState()
    {
      return false;
    }

    public override bool DoEnablePostalCode()
    {
      return false;
    }
  }
}
