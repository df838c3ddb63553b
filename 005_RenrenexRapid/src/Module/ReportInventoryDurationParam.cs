/*
 * Stores the parameters for the inventory duration report, loaded through the data portal by id or
 * from saved settings. The averaging window defaults to 90 days, and changing it rebuilds the
 * description unless the user set a manual one. New parameter sets default to completed orders,
 * with category and product as the default filters.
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
  public class ReportInventoryDurationParam : GenReportInventoryDurationParam
  {
    protected static ReportInventoryDurationParam securityInstance;
    public static ReportInventoryDurationParam SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventoryDurationParam(); 
            return securityInstance; }
    }
    
    #region Factory Methods

    public static ReportInventoryDurationParam GetReportInventoryDurationParam(int id)
    {
        return DataPortal.Fetch<ReportInventoryDurationParam>(new Criteria(id));
    }
    
    public static ReportInventoryDurationParam GetReportInventoryDurationParam(SavedReportSettings s)
    {
      return DataPortal.Fetch<ReportInventoryDurationParam>(new Criteria(s));
    }

    #endregion

    public ReportInventoryDurationParam()
    {
      // The 90-day window is set in the constructor, not in SetStaticDefaultValues.
      this.OptionNumDays = 90;
    }

    protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
        // Only a change to the day count triggers regeneration.
        if (e.PropertyName == "OptionNumDays")
          if ((string.IsNullOrEmpty(this.ReportDescription)) || !this.IsManualDescription)
            this.SetAutoDescription(this.DefaultReportDescription());
      };
    }

    public override List<String> GetDefaultFilterByOptions()
    {
      return new List<string>(new string[] { "FilterByCategoryId", "FilterByProdId" });
    }

    public string DefaultReportDescription()
    {
      // With the default window, the description reads "...averaging over the past 90 days".
      return LanguageHelper.GetMessage("Estimated inventory selling rate by averaging over the past {0} days", null, this.OptionNumDays.ToString());
    }

    protected override void SetStaticDefaultValues()
    {
      base.SetStaticDefaultValues();
      // Only completed orders are counted by default. Layout is left to the base default.
      this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.CompletedList);
    }
  }
}
