/*
 * Runs the _INV_Item_GetCost stored procedure for one product and keeps its results. The product
 * id is set at construction. DataPortal_ExecuteBody opens a connection through ConnectionManager
 * and lets AddParameters bind the id plus seven typed output parameters. After execution,
 * ExtractOutputParameters copies each output into a nullable property, turning DBNull into null.
 * Both parameter methods are virtual and must agree on parameter names, because extraction looks
 * each output up by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Serializable, so the id and all fetched results travel with the object when it is serialized.
  /// </summary>
  [Serializable()]
public class GenCmdItemCost : RenrenexCommandBase
{
    /// <summary>
    /// Only _ProdId is input. The other fields stay null until ExtractOutputParameters runs after
    /// the procedure has executed.
    /// </summary>
    protected Int32? _ProdId;
protected Int32? _ItemType;
protected Int32? _CostingMethod;
protected Decimal? _StandardCost;
protected Decimal? _AverageCost;
protected Decimal? _LastPurchaseCost;
protected Decimal? _Cost;
protected Int32? _LastVendorId;
    public GenCmdItemCost(Int32? ProdId)
    {
        this.ProdId = ProdId;
    }
    public Int32? ProdId
    {
        get { return _ProdId; }
        set { this._ProdId = value; }
    }
    public Int32? ItemType
    {
        get { return _ItemType; }
        set { this._ItemType = value; }
    }
    public Int32? CostingMethod
    {
        get { return _CostingMethod; }
        set { this._CostingMethod = value; }
    }
    public Decimal? StandardCost
    {
        get { return _StandardCost; }
        set { this._StandardCost = value; }
    }
    public Decimal? AverageCost
    {
        get { return _AverageCost; }
        set { this._AverageCost = value; }
    }
    public Decimal? LastPurchaseCost
    {
        get { return _LastPurchaseCost; }
        set { this._LastPurchaseCost = value; }
    }
    public Decimal? Cost
    {
        get { return _Cost; }
        set { this._Cost = value; }
    }
    public Int32? LastVendorId
    {
        get { return _LastVendorId; }
        set { this._LastVendorId = value; }
    }



    protected override void DataPortal_ExecuteBody()
    {
        using (ConnectionManager cm = ConnectionManager.GetManager())
        {
            SqlConnection cn = cm.Connection;
            using (SqlCommand command = cn.CreateCommand())
            {
                // Sent as a stored procedure call rather than SQL text. Output values can only be
                // read after ExecuteNonQuery returns.
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "_INV_Item_GetCost";
                // Parameters must be in place before execution, and the names used here are the
                // keys ExtractOutputParameters reads back.
                AddParameters(command);
                command.ExecuteNonQuery();
                ExtractOutputParameters(command);
            }
        }
    }

    protected virtual void AddParameters(SqlCommand cm)
    {

                // The only input parameter. Its SQL type is inferred from the value passed.
                cm.Parameters.AddWithValue("@ProdId", ProdId);
                var item = new SqlParameter("@ItemType", SqlDbType.Int);
                item.Scale = 0;
                item.Precision = 10;
                // Output direction, so SQL Server writes the value back when the call completes.
                // No input value is set.
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                item = new SqlParameter("@CostingMethod", SqlDbType.Int);
                item.Scale = 0;
                item.Precision = 10;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                // Declares precision and scale so this output is sized as decimal(18,5).
                // LastPurchaseCost uses the same size, while AverageCost and Cost use (22,8).
                item = new SqlParameter("@StandardCost", SqlDbType.Decimal);
                item.Scale = 5;
                item.Precision = 18;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                item = new SqlParameter("@AverageCost", SqlDbType.Decimal);
                item.Scale = 8;
                item.Precision = 22;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                item = new SqlParameter("@LastPurchaseCost", SqlDbType.Decimal);
                item.Scale = 5;
                item.Precision = 18;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                item = new SqlParameter("@Cost", SqlDbType.Decimal);
                item.Scale = 8;
                item.Precision = 22;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
                item = new SqlParameter("@LastVendorId", SqlDbType.Int);
                item.Scale = 0;
                item.Precision = 10;
                item.Direction = ParameterDirection.Output;
                cm.Parameters.Add(item);
    }

    /// <summary>
    /// Reads the named outputs of a command that has already executed. It overwrites every result
    /// property, including setting values back to null.
    /// </summary>
    public virtual void ExtractOutputParameters(SqlCommand cm)
    {

                    // An output comes back as DBNull when the procedure returns NULL for it. The
                    // check maps that to null before the cast, because unboxing DBNull to Int32?
                    // would throw.
                    ItemType = (cm.Parameters["@ItemType"].Value != DBNull.Value) ? (Int32?)cm.Parameters["@ItemType"].Value : null;
                    CostingMethod = (cm.Parameters["@CostingMethod"].Value != DBNull.Value) ? (Int32?)cm.Parameters["@CostingMethod"].Value : null;
                    // The cast assumes the boxed value is exactly a decimal, matching the
                    // SqlDbType.Decimal declared in AddParameters.
                    StandardCost = (cm.Parameters["@StandardCost"].Value != DBNull.Value) ? (Decimal?)cm.Parameters["@StandardCost"].Value : null;
                    AverageCost = (cm.Parameters["@AverageCost"].Value != DBNull.Value) ? (Decimal?)cm.Parameters["@AverageCost"].Value : null;
                    LastPurchaseCost = (cm.Parameters["@LastPurchaseCost"].Value != DBNull.Value) ? (Decimal?)cm.Parameters["@LastPurchaseCost"].Value : null;
                    Cost = (cm.Parameters["@Cost"].Value != DBNull.Value) ? (Decimal?)cm.Parameters["@Cost"].Value : null;
                    LastVendorId = (cm.Parameters["@LastVendorId"].Value != DBNull.Value) ? (Int32?)cm.Parameters["@LastVendorId"].Value : null;

    }


}
}
