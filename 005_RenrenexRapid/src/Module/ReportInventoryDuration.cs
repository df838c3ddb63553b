/*
 * Represents one row of the inventory duration report. From the stocked, reserved and on-order
 * quantities and the amount sold since a start date, it estimates a daily selling rate, how many
 * days the stock will last, and the date it would run out. Each estimate is recomputed from the
 * current time on every read and exposed as display text.
 */
using System;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportInventoryDuration: GenReportInventoryDuration
  {
    protected static ReportInventoryDuration securityInstance;
    public static ReportInventoryDuration SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventoryDuration(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportInventoryDuration NewReportInventoryDuration()
    {
      return new ReportInventoryDuration();
    }

    internal static ReportInventoryDuration GetReportInventoryDuration(NullableDataReader dr)
    {
      return new ReportInventoryDuration(dr);
    }
    
    protected ReportInventoryDuration()
    {
    }

    protected ReportInventoryDuration (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    public String ItemNameDescription { get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); } }

    /// <summary>
    /// On hand minus reserved plus on order. For example, 50 − 10 + 5 gives 45.
    /// </summary>
    public decimal QuantityAvailablePlusOnOrder { get { return this.QuantityOnHand - this.QuantityReserved + this.QuantityOnOrder; } }
    public string StrQuantityAvailablePlusOnOrder { get { return StringUtil.GetUomQuantity(this.Uom, this.QuantityAvailablePlusOnOrder); } }

    private double? EstimatedDuration
    {
      get
      {
        DateTime dt2 = DateTime.Now;
        // The span runs from midnight of StartDate to now. With no start date the span is zero, so
        // the estimate is null.
        TimeSpan ts = dt2 - (!this.StartDate.HasValue ? dt2 : ((DateTime)this.StartDate.Value).Date);
        if (ts.TotalDays <= 0) return null;
        // Quantity sold divided by elapsed days. Selling 30 over 10 days gives 3 per day, and 45
        // available then lasts 15 days. A zero or negative rate yields null.
        double dbDailyRate = (double)this.QuantitySoldRecently / ts.TotalDays;
        if (dbDailyRate <= 0) return null;
        double dbEstimatedDuration = ((double)(this.QuantityOnHand + this.QuantityOnOrder - this.QuantityReserved)) / dbDailyRate;
        // A negative available quantity is clamped to 0 days.
        return dbEstimatedDuration < 0 ? 0 : dbEstimatedDuration;
      }
    }
    public string StrEstimatedDuration
    {
      // The estimate is rounded to one decimal place. The text is empty when there is no estimate.
      get { return EstimatedDuration != null ? Math.Round((double)this.EstimatedDuration, 1).ToString() : ""; }
    }

    private SmartDate? EstimatedOutOfStockDate
    {
      get
      {
        double? dbEstimatedDuration = EstimatedDuration;
        if (dbEstimatedDuration == null) return null;
        DateTime dt2 = DateTime.Now;
        // Adds the estimated days, including fractions, to the current time. It is null whenever
        // the duration is null.
        return new SmartDate(dt2.AddDays((double)EstimatedDuration));
      }
    }
    public string StrEstimatedOutOfStockDate { get { return StringUtil.GetFormattedDate(this.EstimatedOutOfStockDate); } }
  }
}
