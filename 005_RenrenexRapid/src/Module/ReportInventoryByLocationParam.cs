/*
 * Stores the parameters for the inventory-by-location report and loads them through the data
 * portal by id or from saved settings. It sets the default filter fields and portrait layout.
 * Unlike the other parameter types here, it does not react to filter changes by rebuilding the
 * description.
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
  public class ReportInventoryByLocationParam: GenReportInventoryByLocationParam
  {
    protected static ReportInventoryByLocationParam securityInstance;
    public static ReportInventoryByLocationParam SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventoryByLocationParam(); 
            return securityInstance; }
    }
    
    #region Factory Methods

    public static ReportInventoryByLocationParam GetReportInventoryByLocationParam(int id)
    {
        return DataPortal.Fetch<ReportInventoryByLocationParam>(new Criteria(id));
    }
    
    public static ReportInventoryByLocationParam GetReportInventoryByLocationParam(SavedReportSettings s)
    {
      return DataPortal.Fetch<ReportInventoryByLocationParam>(new Criteria(s));
    }

    #endregion
    
    public ReportInventoryByLocationParam()
    {
    }

    public override List<String> GetDefaultFilterByOptions()
    {
      // Product, category and inventory location are the filters offered by default.
      return new List<string>(new string[] { "FilterByProdId", "FilterByCategoryId", "FilterByInvLocationId" });
    }

    protected override void SetStaticDefaultValues()
    {
      base.SetStaticDefaultValues();
      // Set after the base defaults so portrait layout is the final default.
      this.IsLandscape = false;
    }
  }
}
