/*
 * Supplies the back-order report's data and one formatting choice through a single shared object.
 * GetReportList turns the filter and option values of a ReportBackOrderParam into the positional
 * arguments of the stored-procedure wrapper. DoEnableCuHCost decides from the session's rights
 * whether that column is enabled.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class ReportBackOrderInfo : GenReportBackOrderInfo
  {
    #region Singleton
    private static ReportBackOrderInfo _Instance;

    public ReportBackOrderInfo()
    { }

    /// <summary>
    /// Created on first read and kept from then on; EnumReports.GetReportInfo returns this instance
    /// for BackOrder. The public constructor still allows separate instances to be made.
    /// </summary>
    public static ReportBackOrderInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportBackOrderInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportBackOrderList GetReportList(ReportBackOrderParam param)
    {
      // Arguments are positional and must stay in the wrapper's order. An empty order-status or
      // product-id list is passed as null instead of being converted; a non-empty one goes through
      // SQLIntListCreator. Each date range supplies its CSLA from and to values. The last argument
      // comes from the global ReportCustomization setting at call time, not from param.
      ReportBackOrderList list = ReportBackOrderList.GetFromStoredProcedure(
                                                      (param.FilterByOrderStatus.Count <= 0 ? null : Renrenex.Rapid.Base.SQLIntListCreator.GetList(param.FilterByOrderStatus))
                                                    , param.FilterByInvoiceDate.CslaFromDate
                                                    , param.FilterByInvoiceDate.CslaToDate
                                                    , param.FilterByOrderDate.CslaFromDate
                                                    , param.FilterByOrderDate.CslaToDate
                                                    , param.FilterBySoCustom1
                                                    , param.FilterBySoCustom2
                                                    , param.FilterBySoCustom3
                                                    , param.FilterBySoLocationId
                                                    , param.FilterBySoCustomerId
                                                    , param.FilterByCategoryId
                                                    , (param.FilterByProdId.Count <= 0 ? null : Renrenex.Rapid.Base.SQLIntListCreator.GetList(param.FilterByProdId))
                                                    , param.FilterByProductCustom1
                                                    , param.FilterByProductCustom2
                                                    , param.FilterByProductCustom3
                                                    , param.FilterByProductCustom4
                                                    , param.FilterByProductCustom5
                                                    , param.FilterByProductCustom6
                                                    , param.FilterByProductCustom7
                                                    , param.FilterByProductCustom8
                                                    , param.FilterByProductCustom9
                                                    , param.FilterByProductCustom10
                                                    , param.OptionShowOnlyOutstanding
                                                    , Renrenex.Rapid.Module.ReportCustomization.Instance.UseCurrentCost);

      return list;
    }

    public override bool DoEnableCuHCost()
    {
      // Enabled only when the current principal has INV_CostInfo_View, checked against the session
      // on each call.
      return Base.CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View);
    }
  }
}
