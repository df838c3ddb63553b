/*
 * Fetches rows for the estimated inventory duration report through one shared instance, combining
 * order-status and product filters with a day count.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Only the data fetch is overridden; formatting stays with the base class.
  /// </summary>
  public class ReportInventoryDurationInfo : GenReportInventoryDurationInfo
  {
    #region Singleton
    private static ReportInventoryDurationInfo _Instance;

    public ReportInventoryDurationInfo()
    { }

    /// <summary>
    /// Lazy shared instance returned by EnumReports.GetReportInfo for InventoryDuration.
    /// </summary>
    public static ReportInventoryDurationInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportInventoryDurationInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportInventoryDurationList GetReportList(ReportInventoryDurationParam param)
    {
      // Both the order-status and product-id lists are sent as null when empty and converted by
      // SQLIntListCreator otherwise. The order-status filter brings sales-order data into this
      // inventory report, and EnumReports.HasAccessRights also requires sales-order view for it.
      // OptionNumDays goes last, unchanged.
      ReportInventoryDurationList list = ReportInventoryDurationList.GetFromStoredProcedure(
                                                      (param.FilterByOrderStatus.Count <= 0 ? null : Renrenex.Rapid.Base.SQLIntListCreator.GetList(param.FilterByOrderStatus))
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
                                                    , param.OptionNumDays);

      return list;
    }
  }
}
