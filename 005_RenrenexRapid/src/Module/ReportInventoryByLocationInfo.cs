/*
 * Provides the inventory-by-location report rows through a shared instance. It forwards product
 * filters, a location id and the include-zeroes option to the stored-procedure wrapper.
 */
using System;
using System.Linq.Expressions;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Only the data fetch is overridden; formatting comes entirely from the base class.
  /// </summary>
  public class ReportInventoryByLocationInfo : GenReportInventoryByLocationInfo
  {
    #region Singleton
    private static ReportInventoryByLocationInfo _Instance;

    public ReportInventoryByLocationInfo()
    { }

    /// <summary>
    /// Lazy instance used by EnumReports.GetReportInfo for InventoryByLocation.
    /// </summary>
    public static ReportInventoryByLocationInfo Instance
    {
      get
      {
        if (_Instance == null)
          _Instance = new ReportInventoryByLocationInfo();

        return _Instance;
      }
    }
    #endregion

    public override ReportInventoryByLocationList GetReportList(ReportInventoryByLocationParam param)
    {
      // Positional arguments in the wrapper's order. The product-id list is null when empty and
      // converted by SQLIntListCreator otherwise. Category, the ten custom fields, the location id
      // and OptionIncludeZeroes pass unchanged.
      ReportInventoryByLocationList list = ReportInventoryByLocationList.GetFromStoredProcedure(param.FilterByCategoryId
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
                                                       , param.OptionIncludeZeroes);

      return list;
    }
  }
}
