/*
 * Supplies the customer-list report's rows from customer filters through a shared instance. Unlike
 * most reports here it takes no id lists. Every filter, the ten customer custom fields and the
 * show-inactive option go straight to the stored-procedure wrapper without conversion.
 */
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No DoEnable overrides, so all formatting choices come from the base class.
  /// </summary>
  public class ReportCustomerListInfo : GenReportCustomerListInfo
  {
    #region Singleton
    private static ReportCustomerListInfo _Instance;

    public ReportCustomerListInfo()
    { }

    /// <summary>
    /// Created on first access and reused; EnumReports.GetReportInfo returns it for CustomerList.
    /// </summary>
    public static ReportCustomerListInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportCustomerListInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportCustomerListList GetReportList(ReportCustomerListParam param)
    {
      // Arguments are positional, so adding or reordering a filter means changing the wrapper's
      // signature in step. OptionShowInactiveCustomers stays last.
      ReportCustomerListList list = ReportCustomerListList.GetFromStoredProcedure(param.FilterByCustomerPricingSchemeId
                                                       , param.FilterByCustomerPaymentTermsId
                                                       , param.FilterByCustomerOrderTaxCodeId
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
                                                       , param.OptionShowInactiveCustomers);

      return list;
    }
  }
}
