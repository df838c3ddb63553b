using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenReportPriceListList
    : Csla.BusinessListBase<ReportPriceListList, ReportPriceList>
  {
    #region Business Methods

    public virtual int? GetLineNumber(ReportPriceList item)
    {
      for (int i = 0; i < Count; i++)
        if (ReferenceEquals(item, this[i])) return i + 1;
      return null;
    }

    public virtual void AddNewReportPriceList()
    {
      ReportPriceList item = ReportPriceList.NewReportPriceList();
      Add(item);
      item.DoSetDefaultValues();
    }

    public ReportPriceList AddNew()
    {
      ReportPriceList item = ReportPriceList.NewReportPriceList();
      Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    protected override object AddNewCore()
    {
      ReportPriceList item = ReportPriceList.NewReportPriceList();
      Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    #endregion

    #region Constructors

    protected GenReportPriceListList()
    {
      AllowNew = true;
      MarkAsChild();
    }

    #endregion

    #region Copy

    public virtual void CloneFrom(ReportPriceListList source)
    {
      RaiseListChangedEvents = false;
      var old = new List<ReportPriceList>(this);
      foreach (var child in old) Remove(child);
      foreach (var sourceChild in source)
      {
        var child = ReportPriceList.NewReportPriceList();
        child.CloneFrom(sourceChild);
        Add(child);
      }
      RaiseListChangedEvents = true;
    }

    #endregion

    #region Data Access

    internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
    {
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read()) Add(ReportPriceList.GetReportPriceList(dr));
      RaiseListChangedEvents = true;
    }

    #endregion

    #region Export To Generic List

    public virtual List<ReportPriceList> ExportToList()
    {
      var list = new List<ReportPriceList>();
      foreach (var item in this) list.Add(item);
      return list;
    }

    #endregion

#if !SILVERLIGHT
    #region Command and DataPortalHook Classes

    [Serializable]
    public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
    {
      internal Nullable<Int32> CategoryId;
      internal System.Byte[] ProdId;
      internal System.String ProductCustom1;
      internal System.String ProductCustom2;
      internal System.String ProductCustom3;
      internal System.String ProductCustom4;
      internal System.String ProductCustom5;
      internal System.String ProductCustom6;
      internal System.String ProductCustom7;
      internal System.String ProductCustom8;
      internal System.String ProductCustom9;
      internal System.String ProductCustom10;
      internal Nullable<Int32> OptionPricingSchemeId;
      internal Nullable<Decimal> OptionDiscountPercentage;
      internal ReportPriceListList list;

      public GenGetFromStoredProcedureCommand(Nullable<Int32> CategoryId, System.Byte[] ProdId, System.String ProductCustom1, System.String ProductCustom2, System.String ProductCustom3, System.String ProductCustom4, System.String ProductCustom5, System.String ProductCustom6, System.String ProductCustom7, System.String ProductCustom8, System.String ProductCustom9, System.String ProductCustom10, Nullable<Int32> OptionPricingSchemeId, Nullable<Decimal> OptionDiscountPercentage)
      {
        this.CategoryId = CategoryId;
        this.ProdId = ProdId;
        this.ProductCustom1 = ProductCustom1;
        this.ProductCustom2 = ProductCustom2;
        this.ProductCustom3 = ProductCustom3;
        this.ProductCustom4 = ProductCustom4;
        this.ProductCustom5 = ProductCustom5;
        this.ProductCustom6 = ProductCustom6;
        this.ProductCustom7 = ProductCustom7;
        this.ProductCustom8 = ProductCustom8;
        this.ProductCustom9 = ProductCustom9;
        this.ProductCustom10 = ProductCustom10;
        this.OptionPricingSchemeId = OptionPricingSchemeId;
        this.OptionDiscountPercentage = OptionDiscountPercentage;
      }

      protected override void DataPortal_ExecuteBody()
      {
        using (Renrenex.Rapid.Base.ConnectionManager mgr = Renrenex.Rapid.Base.BulkConnection.GetManager())
        {
          var cn = mgr.Connection;
          using (var cm = cn.CreateCommand())
          {
            cm.CommandType = System.Data.CommandType.StoredProcedure;
            cm.CommandText = "_RPT2_PriceList";

            AddParameters(cm);

            using (var dr = new Renrenex.Rapid.Base.NullableDataReader(cm.ExecuteReader()))
            {
              list = ReportPriceListList.GetReportPriceListList(dr);
            }
            ExtractOutputParameters(cm);
          }
        }
      }

      protected virtual void AddParameters(SqlCommand cm)
      {
        cm.Parameters.AddWithValue("@CategoryId", CategoryId);
        cm.Parameters.AddWithValue("@ProdId", ProdId);
        cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1);
        cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2);
        cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3);
        cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4);
        cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5);
        cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6);
        cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7);
        cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8);
        cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9);
        cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10);
        cm.Parameters.AddWithValue("@OptionPricingSchemeId", OptionPricingSchemeId);
        cm.Parameters.AddWithValue("@OptionDiscountPercentage", OptionDiscountPercentage);
      }

      public virtual void ExtractOutputParameters(SqlCommand cm)
      {
      }
    }

    #endregion // Command and DataPortalHook Classes
#endif
  }
}
