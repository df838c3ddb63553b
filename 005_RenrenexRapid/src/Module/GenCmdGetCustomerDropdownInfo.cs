/*
 * Runs the stored procedure _BASE_Customer_GetCustomerDropdownInfo for one customer and copies its
 * nine output parameters into nullable properties: the customer's balance and its currency, and
 * details of the last order. The constructor stores the id. DataPortal_ExecuteBody builds a
 * stored-procedure command, AddParameters binds the id as input and declares each output with its
 * SQL type, ExecuteNonQuery runs it, and ExtractOutputParameters reads the outputs back, turning
 * DBNull into null. Input and results live on the same object, so after execution the caller reads
 * the answer from its properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenCmdGetCustomerDropdownInfo : RenrenexCommandBase
  {
    /// <summary>
    /// Input only: it is sent to the procedure, and ExtractOutputParameters never writes it back.
    /// The fields below start null and are filled from output parameters.
    /// </summary>
    protected int? _CustomerId = null;
    protected decimal? _Balance;
    protected int? _BalanceCurrencyId;
    protected int? _LastOrderCurrencyId;
    protected string _LastOrderNumber;
    protected SmartDate? _LastOrderDate;
    protected int? _LastOrderStatus;
    protected decimal? _LastOrderTotal;
    protected decimal? _LastOrderAmountPaid;
    protected decimal? _LastOrderBalance;

    public GenCmdGetCustomerDropdownInfo(int? CustomerId)
    {
      this.CustomerId = CustomerId;
    }

    public int? CustomerId
    {
      get { return _CustomerId; }
      set { _CustomerId = value; }
    }

    public decimal? Balance
    {
      get { return _Balance; }
      set { _Balance = value; }
    }

    public int? BalanceCurrencyId
    {
      get { return _BalanceCurrencyId; }
      set { _BalanceCurrencyId = value; }
    }

    public int? LastOrderCurrencyId
    {
      get { return _LastOrderCurrencyId; }
      set { _LastOrderCurrencyId = value; }
    }

    public string LastOrderNumber
    {
      get { return _LastOrderNumber; }
      set { _LastOrderNumber = value; }
    }

    public SmartDate? LastOrderDate
    {
      get { return _LastOrderDate; }
      set { _LastOrderDate = value; }
    }

    public int? LastOrderStatus
    {
      get { return _LastOrderStatus; }
      set { _LastOrderStatus = value; }
    }

    public decimal? LastOrderTotal
    {
      get { return _LastOrderTotal; }
      set { _LastOrderTotal = value; }
    }

    public decimal? LastOrderAmountPaid
    {
      get { return _LastOrderAmountPaid; }
      set { _LastOrderAmountPaid = value; }
    }

    public decimal? LastOrderBalance
    {
      get { return _LastOrderBalance; }
      set { _LastOrderBalance = value; }
    }

    /// <summary>
    /// Parameters must be declared before ExecuteNonQuery, and output values exist only after it
    /// returns. ExtractOutputParameters therefore comes last, inside the using block, while the
    /// executed command is still alive.
    /// </summary>
    protected override void DataPortal_ExecuteBody()
    {
      using (ConnectionManager cn = ConnectionManager.GetManager())
      {
        SqlConnection cnn = cn.Connection;
        using (SqlCommand cm = cnn.CreateCommand())
        {
          cm.CommandType = CommandType.StoredProcedure;
          cm.CommandText = "_BASE_Customer_GetCustomerDropdownInfo";
          AddParameters(cm);
          cm.ExecuteNonQuery();
          ExtractOutputParameters(cm);
        }
      }
    }

    protected virtual void AddParameters(SqlCommand cm)
    {
      // A null id boxes to null, not DBNull.Value. SqlClient treats a null Value as not supplied,
      // so the procedure's own default, or its missing-argument error, applies.
      cm.Parameters.AddWithValue("@CustomerId", (object)CustomerId);
      SqlParameter p;
      // Precision 21 with Scale 5 allows 16 digits before the point and 5 after, so 1234.56789
      // comes back whole.
      p = new SqlParameter("@Balance", SqlDbType.Decimal);
      p.Scale = 5;
      p.Precision = 21;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@BalanceCurrencyId", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastOrderCurrencyId", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      // SqlClient rejects an output NVarChar whose Size is not set. Size 20 caps the order number
      // read back at 20 characters.
      p = new SqlParameter("@LastOrderNumber", SqlDbType.NVarChar);
      p.Size = 20;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastOrderDate", SqlDbType.DateTime);
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastOrderStatus", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      // Order amounts keep two decimal places within Precision 18, fewer than the five kept for
      // the balance.
      p = new SqlParameter("@LastOrderTotal", SqlDbType.Decimal);
      p.Scale = 2;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastOrderAmountPaid", SqlDbType.Decimal);
      p.Scale = 2;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@LastOrderBalance", SqlDbType.Decimal);
      p.Scale = 2;
      p.Precision = 18;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
    }

    /// <summary>
    /// Each block maps DBNull.Value to null and otherwise unboxes the value. The local t gives the
    /// conditional's null branch a nullable type, and the braces let each block declare its own t.
    /// A parameter name missing from the collection makes the indexer throw, and an unexpected CLR
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    public virtual void ExtractOutputParameters(SqlCommand cm)
    {
      {
        decimal? t = null;
        Balance = cm.Parameters["@Balance"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@Balance"].Value;
      }
      {
        int? t = null;
        BalanceCurrencyId = cm.Parameters["@BalanceCurrencyId"].Value == DBNull.Value ? t : (int?)cm.Parameters["@BalanceCurrencyId"].Value;
      }
      {
        int? t = null;
        LastOrderCurrencyId = cm.Parameters["@LastOrderCurrencyId"].Value == DBNull.Value ? t : (int?)cm.Parameters["@LastOrderCurrencyId"].Value;
      }
      // A string is already nullable, so no typed null is needed here.
      LastOrderNumber = cm.Parameters["@LastOrderNumber"].Value == DBNull.Value ? null : (string)cm.Parameters["@LastOrderNumber"].Value;
      {
        SmartDate? t = null;
        // The returned DateTime is wrapped in a SmartDate, so the property is either null or a
        // SmartDate of that date.
        LastOrderDate = cm.Parameters["@LastOrderDate"].Value == DBNull.Value ? t : new SmartDate((DateTime)cm.Parameters["@LastOrderDate"].Value);
      }
      {
        int? t = null;
        LastOrderStatus = cm.Parameters["@LastOrderStatus"].Value == DBNull.Value ? t : (int?)cm.Parameters["@LastOrderStatus"].Value;
      }
      {
        decimal? t = null;
        LastOrderTotal = cm.Parameters["@LastOrderTotal"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@LastOrderTotal"].Value;
      }
      {
        decimal? t = null;
        LastOrderAmountPaid = cm.Parameters["@LastOrderAmountPaid"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@LastOrderAmountPaid"].Value;
      }
      {
        decimal? t = null;
        LastOrderBalance = cm.Parameters["@LastOrderBalance"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@LastOrderBalance"].Value;
      }
    }
  }
}
