/*
 * Lists the products that need reordering, using a reorder method stored as a company attribute.
 * The method chooses which stored procedure the nested command runs. Parameter setup, output
 * parameters and row loading come from the generated base command and list.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlTypes;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;
  using Csla;
  using Csla.Data;

  [Serializable()]
  public class ProductsToReorderList : GenProductsToReorderList 
  {
    #region Attributes management

    /// <summary>
    /// Key under which CompanyAttributeStore keeps the chosen reorder method.
    /// </summary>
    public const string COMPANY_ATTRIBUTE_REORDERSTOCK_METHOD = "reorderstock.method";

    #endregion

    #region Constructor

    internal static ProductsToReorderList NewProductsToReorderList() 
    {
      return new ProductsToReorderList();
    }

    internal static ProductsToReorderList GetProductsToReorderList(Renrenex.Rapid.Base.NullableDataReader dr) 
    {
      ProductsToReorderList obj = new ProductsToReorderList();
      obj.Fetch(dr);
      return obj;
    }

    public ProductsToReorderList() : base()
    { }
      
    #endregion

    #region Getting Records With Criteria For Reorder Stocks

    // Gets the selected method for reordering stock.
    public static EnumReorderStockMethod.Enums GetSelectedReorderStockMethod()
    {
      // Falls back to the WithZeroes method when no value is stored.
      return CompanyAttributeStore.Instance.GetEnumWithDefault<EnumReorderStockMethod.Enums>(
        COMPANY_ATTRIBUTE_REORDERSTOCK_METHOD, 
        EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPointWithZeroes);
    }

    // Sets the selected method for reordering stock.
    public static void SetSelectedReorderStockMethod(EnumReorderStockMethod.Enums method)
    {
      CompanyAttributeStore.Instance.SetEnum<EnumReorderStockMethod.Enums>(COMPANY_ATTRIBUTE_REORDERSTOCK_METHOD, method);
    }

    // Retrieve using the selected method
    public static ProductsToReorderList GetFromStoredProcedure() 
    {
      // Reads the stored method on each call, so a change made through
      // SetSelectedReorderStockMethod applies to the next fetch.
      return GetFromStoredProcedure(GetSelectedReorderStockMethod());
    }
    
    // Retrieve using the specific method
    public static ProductsToReorderList GetFromStoredProcedure(EnumReorderStockMethod.Enums method) 
    {
      GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(method);
      // The list is read from the command returned by the portal, since that is the executed
      // instance.
      cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
      return cmd.list; 
    }

    [Serializable()]
    public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand 
    {
      /// <summary>
      /// This default is always replaced by the constructor argument.
      /// </summary>
      private EnumReorderStockMethod.Enums method = EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPointWithZeroes;

      public GetFromStoredProcedureCommand(EnumReorderStockMethod.Enums method)
      {
        this.method = method;
      }

      protected override void DataPortal_ExecuteBody() 
      {
        using (ConnectionManager cntMgr = ConnectionManager.GetManager()) 
        {
          SqlConnection cn = (SqlConnection) cntMgr.Connection;
          using (SqlCommand cm = cn.CreateCommand()) 
          {
            cm.CommandType = CommandType.StoredProcedure;
            switch(method)
            {
              case EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPoint:
                cm.CommandText = "_INV_ReorderStock_QtyAvailableOnOrderBelowReorderPoint";
                break;
              case EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPointWithZeroes:
              // Every method other than QtyAvailableOnOrderBelowReorderPoint, including an
              // unrecognized value, runs the WithZeroes procedure.
              default:
                cm.CommandText = "_INV_ReorderStock_QtyAvailableOnOrderBelowReorderPointWithZeroes";
                break;
            }

            AddParameters(cm);

            // The reader is disposed before ExtractOutputParameters is called, because SqlClient
            // fills output parameter values only after the reader is closed.
            using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
              this.list = GetProductsToReorderList(dr);

            ExtractOutputParameters(cm);
          }
        }
      }
    }

    #endregion
  }
}
