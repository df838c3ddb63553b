/*
 * Supplies the inventory movement history report. GetReportList forwards product, location,
 * sublocation, transaction-type, date and user filters to the stored-procedure wrapper. The from
 * and to sublocation columns follow the company's ShowSublocation preference.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class ReportInventoryHistoryInfo : GenReportInventoryHistoryInfo
  {
    #region Singleton
    private static ReportInventoryHistoryInfo _Instance;

    public ReportInventoryHistoryInfo()
    { }

    /// <summary>
    /// Created on first read and reused; EnumReports.GetReportInfo returns this instance for
    /// InventoryHistory.
    /// </summary>
    public static ReportInventoryHistoryInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportInventoryHistoryInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportInventoryHistoryList GetReportList(ReportInventoryHistoryParam param)
    {
      // Positional in the wrapper's order. The product-id and transaction-type lists become null
      // when empty and go through SQLIntListCreator otherwise. The sublocation passes unchanged,
      // the movement date range is split into CSLA from and to values, and the user id goes last.
      ReportInventoryHistoryList list = ReportInventoryHistoryList.GetFromStoredProcedure(
                                                      param.FilterByCategoryId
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
                                                    , param.FilterByInvLocationId
                                                    , param.FilterByInvSublocation
                                                    , (param.FilterByTransactionType.Count <= 0 ? null : Renrenex.Rapid.Base.SQLIntListCreator.GetList(param.FilterByTransactionType))
                                                    , param.FilterByInventoryMovementDate.CslaFromDate
                                                    , param.FilterByInventoryMovementDate.CslaToDate
                                                    , param.FilterByUserId);
      return list;
    }

    // FORMATTING
    public override bool DoEnableFromSublocation()
    {
      // Both sublocation columns read the same preference on each call, so they are enabled or
      // disabled together.
      return CompanyPreferences.Instance.ShowSublocation;
    }

    public override bool DoEnableToSublocation()
    {
      return CompanyPreferences.Instance.ShowSublocation;
    }
  }
}
