/*
 * Runs the stored procedure _BASE_Inventory_GetSummaryByItem for one product at one location and
 * copies its eleven output parameters into nullable properties: the item type, four quantities,
 * the costing method, four costs and a picture attachment id. The constructor stores both ids.
 * DataPortal_ExecuteBody builds a stored-procedure command, AddParameters binds the ids as inputs
 * and declares each output with its SQL type, ExecuteNonQuery runs it, and ExtractOutputParameters
 * reads every output back, with DBNull becoming null. AddParameters and ExtractOutputParameters
 * are virtual, so a derived class can add parameters or read more outputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenCmdGetSummaryByItem : RenrenexCommandBase
  {
    /// <summary>
    /// ProdId and LocationId are inputs only; nothing here writes them back from the database.
    /// </summary>
    protected int? _ProdId = null;
    protected int? _LocationId = null;
    protected int? _ItemType;
    protected decimal? _QuantityOnHand;
    protected decimal? _QuantitySold;
    protected decimal? _QuantityOnOrder;
    protected decimal? _QuantityHere;
    protected int? _CostingMethod;
    protected decimal? _StandardCost;
    protected decimal? _AverageCost;
    protected decimal? _LastPurchaseCost;
    protected decimal? _Cost;
    protected int? _PictureFileAttachmentId;

    /// <summary>
    /// Either id may be null; it is passed on unchanged and only takes effect when the command
    /// executes.
    /// </summary>
    public GenCmdGetSummaryByItem(int? ProdId, int? LocationId)
    {
      this.ProdId = ProdId;
      this.LocationId = LocationId;
    }

    public int? ProdId
    {
      get { return _ProdId; }
      set { _ProdId = value; }
    }

    public int? LocationId
    {
      get { return _LocationId; }
      set { _LocationId = value; }
    }

    public int? ItemType
    {
      get { return _ItemType; }
      set { _ItemType = value; }
    }

    public decimal? QuantityOnHand
    {
      get { return _QuantityOnHand; }
      set { _QuantityOnHand = value; }
    }

    public decimal? QuantitySold
    {
      get { return _QuantitySold; }
      set { _QuantitySold = value; }
    }

    public decimal? QuantityOnOrder
    {
      get { return _QuantityOnOrder; }
      set { _QuantityOnOrder = value; }
    }

    public decimal? QuantityHere
    {
      get { return _QuantityHere; }
      set { _QuantityHere = value; }
    }

    public int? CostingMethod
    {
      get { return _CostingMethod; }
      set { _CostingMethod = value; }
    }

    public decimal? StandardCost
    {
      get { return _StandardCost; }
      set { _StandardCost = value; }
    }

    public decimal? AverageCost
    {
      get { return _AverageCost; }
      set { _AverageCost = value; }
    }

    public decimal? LastPurchaseCost
    {
      get { return _LastPurchaseCost; }
      set { _LastPurchaseCost = value; }
    }

    public decimal? Cost
    {
      get { return _Cost; }
      set { _Cost = value; }
    }

    public int? PictureFileAttachmentId
    {
      get { return _PictureFileAttachmentId; }
      set { _PictureFileAttachmentId = value; }
    }

    /// <summary>
    /// The output values can be read only after ExecuteNonQuery, so ExtractOutputParameters runs
    /// inside the inner using, before the command is disposed.
    /// </summary>
    protected override void DataPortal_ExecuteBody()
    {
      using (ConnectionManager cn = ConnectionManager.GetManager())
      {
        SqlConnection cnn = cn.Connection;
        using (SqlCommand cm = cnn.CreateCommand())
        {
          cm.CommandType = CommandType.StoredProcedure;
          cm.CommandText = "_BASE_Inventory_GetSummaryByItem";
          AddParameters(cm);
          cm.ExecuteNonQuery();
          ExtractOutputParameters(cm);
        }
      }
    }

    protected virtual void AddParameters(SqlCommand cm)
    {
      // A null id boxes to null rather than DBNull.Value. SqlClient treats that as not supplied,
      // so the procedure's default for the argument, or its error, decides the outcome.
      cm.Parameters.AddWithValue("@ProdId", (object)ProdId);
      cm.Parameters.AddWithValue("@LocationId", (object)LocationId);
      SqlParameter p;
      p = new SqlParameter("@ItemType", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      // Quantities use Precision 18 and Scale 4: up to 14 digits before the point and 4 after, so
      // 12.5 returns as 12.5000.
      p = new SqlParameter("@QuantityOnHand", SqlDbType.Decimal);
      p.Scale = 4;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@QuantitySold", SqlDbType.Decimal);
      p.Scale = 4;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@QuantityOnOrder", SqlDbType.Decimal);
      p.Scale = 4;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@QuantityHere", SqlDbType.Decimal);
      p.Scale = 4;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      // Precision and Scale on Int parameters only repeat the int's fixed size; the value comes
      // back as a plain int.
      p = new SqlParameter("@CostingMethod", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      // Costs keep eight decimal places within Precision 22, leaving 14 integer digits, so a cost
      // such as 0.00012345 keeps all its digits.
      p = new SqlParameter("@StandardCost", SqlDbType.Decimal);
      p.Scale = 8;
      p.Precision = 22;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@AverageCost", SqlDbType.Decimal);
      p.Scale = 8;
      p.Precision = 22;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastPurchaseCost", SqlDbType.Decimal);
      p.Scale = 8;
      p.Precision = 22;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@Cost", SqlDbType.Decimal);
      p.Scale = 8;
      p.Precision = 22;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@PictureFileAttachmentId", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
    }

    /// <summary>
    /// Reads each output declared in AddParameters. DBNull.Value becomes null and anything else is
    /// unboxed; the per-block t gives the conditional a nullable null branch. Renaming a parameter
    /// in only one of the two methods makes the collection indexer throw. A value of another CLR
    /// type, such as a decimal where int? is expected, throws InvalidCastException.
    /// </summary>
    public virtual void ExtractOutputParameters(SqlCommand cm)
    {
      {
        int? t = null;
        ItemType = cm.Parameters["@ItemType"].Value == DBNull.Value ? t : (int?)cm.Parameters["@ItemType"].Value;
      }
      {
        decimal? t = null;
        QuantityOnHand = cm.Parameters["@QuantityOnHand"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@QuantityOnHand"].Value;
      }
      {
        decimal? t = null;
        QuantitySold = cm.Parameters["@QuantitySold"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@QuantitySold"].Value;
      }
      {
        decimal? t = null;
        QuantityOnOrder = cm.Parameters["@QuantityOnOrder"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@QuantityOnOrder"].Value;
      }
      {
        decimal? t = null;
        QuantityHere = cm.Parameters["@QuantityHere"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@QuantityHere"].Value;
      }
      {
        int? t = null;
        CostingMethod = cm.Parameters["@CostingMethod"].Value == DBNull.Value ? t : (int?)cm.Parameters["@CostingMethod"].Value;
      }
      {
        decimal? t = null;
        StandardCost = cm.Parameters["@StandardCost"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@StandardCost"].Value;
      }
      {
        decimal? t = null;
        AverageCost = cm.Parameters["@AverageCost"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@AverageCost"].Value;
      }
      {
        decimal? t = null;
        LastPurchaseCost = cm.Parameters["@LastPurchaseCost"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@LastPurchaseCost"].Value;
      }
      {
        decimal? t = null;
        Cost = cm.Parameters["@Cost"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@Cost"].Value;
      }
      {
        int? t = null;
        PictureFileAttachmentId = cm.Parameters["@PictureFileAttachmentId"].Value == DBNull.Value ? t : (int?)cm.Parameters["@PictureFileAttachmentId"].Value;
      }
    }
  }
}
