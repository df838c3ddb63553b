/*
 * Provides the count-sheet report's data source and a formatting switch through one lazily created
 * shared instance. GetReportList forwards product, status, date and counter filters to the
 * stored-procedure wrapper. DoEnableSublocation follows the company preference.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public class ReportCountSheetsInfo : GenReportCountSheetsInfo
  {
    #region Singleton
    private static ReportCountSheetsInfo _Instance;

    public ReportCountSheetsInfo()
    { }

    /// <summary>
    /// Built on first read and reused; EnumReports.GetReportInfo hands out this instance for
    /// CountSheets.
    /// </summary>
    public static ReportCountSheetsInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportCountSheetsInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportCountSheetsList GetReportList(ReportCountSheetsParam param)
    {
      // Positional call whose order must match the wrapper. The product-id and count-sheet status
      // lists are passed as null when empty and converted by SQLIntListCreator otherwise. The
      // started and completed date ranges each supply their CSLA from and to values, and the
      // counted-by filter goes last.
      return ReportCountSheetsList.GetFromStoredProcedure(param.FilterByCategoryId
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
                                                       , (param.FilterByCsStatus.Count <= 0 ? null : Renrenex.Rapid.Base.SQLIntListCreator.GetList(param.FilterByCsStatus))
                                                       , param.FilterByCsStartedDate.CslaFromDate
                                                       , param.FilterByCsStartedDate.CslaToDate
                                                       , param.FilterByCsCompletedDate.CslaFromDate
                                                       , param.FilterByCsCompletedDate.CslaToDate
                                                       , param.FilterByCsCountedBy);
    }

    public override bool DoEnableSublocation()
    {
      // Read on every call, so a change to ShowSublocation takes effect the next time formatting
      // is evaluated.
      return CompanyPreferences.Instance.ShowSublocation;
    }
  }
}
