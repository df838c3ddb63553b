/*
 * Produces the customer order history report. GetReportList fetches rows through a stored
 * procedure, and DumpIntoGenericObject converts one row through the base class before adding the
 * inputs for a weighted average. PrepareReport runs the base preparation and then aligns the
 * weighted-average totals on the same report document. Cost and profit columns are enabled only
 * for principals with the cost-info right.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class ReportCustomerOrderHistoryInfo : GenReportCustomerOrderHistoryInfo
  {
    #region Singleton
    private static ReportCustomerOrderHistoryInfo _Instance;

    public ReportCustomerOrderHistoryInfo()
    { }

    /// <summary>
    /// Lazy shared instance returned by EnumReports.GetReportInfo for CustomerOrderHistory.
    /// </summary>
    public static ReportCustomerOrderHistoryInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportCustomerOrderHistoryInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportCustomerOrderHistoryList GetReportList(ReportCustomerOrderHistoryParam param)
    {
      // Positional arguments that must track the wrapper's order. The order-status and product-id
      // lists become null when empty and go through SQLIntListCreator otherwise, and the invoice
      // and order date ranges supply CSLA from and to values. Sales-order, product and customer
      // custom fields pass unchanged. The final current-cost flag is read from the global
      // ReportCustomization at call time, not from param.
      ReportCustomerOrderHistoryList list = ReportCustomerOrderHistoryList.GetFromStoredProcedure(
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
                                                    , param.FilterBySoPaymentTermsId
                                                    , param.FilterByPaymentMethod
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
                                                    , Renrenex.Rapid.Module.ReportCustomization.Instance.UseCurrentCost);

      return list;
    }

    public override GenericReportBO DumpIntoGenericObject(ReportCustomerOrderHistory orig, int groupBy)
    {
      // The base conversion runs first so the generic object already holds the standard fields
      // before the weighted-average pair is set on it.
      GenericReportBO data = base.DumpIntoGenericObject(orig, groupBy);

      // set up weighted average info
      data.WeightedAverageWeight = orig.NnQuantity;
      data.WeightedAverageTotalValue = orig.NnCuHSubtotal;

      return data;
    }

    public override ReportManipulator PrepareReport(ReportCustomerOrderHistoryParam param, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
    {
      // Alignment is applied after the base preparation and to the same report document, so it
      // acts on the layout the base produced; the manipulator the base returned is passed back to
      // the caller.
      ReportManipulator manipulator = base.PrepareReport(param, report);

      // setup weighted totals alignment
      manipulator.RuntimeAlignWeightedAverageTotals(report, 39);

      return manipulator;
    }

    // FORMATTING
    public override bool DoEnableCuHCost()
    {
      // Both the cost and profit columns hinge on INV_CostInfo_View, so a user without it has
      // neither enabled.
      return Base.CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View);
    }

    public override bool DoEnableCuHProfit()
    {
      // Same right as DoEnableCuHCost, checked against the current session on every call.
      return Base.CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View);
    }
  }
}
