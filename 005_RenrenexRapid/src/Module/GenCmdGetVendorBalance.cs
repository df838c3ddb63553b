/*
 * Runs the stored procedure _BASE_Vendor_GetVendorBalance for one vendor and exposes the returned
 * balance and its currency id as nullable properties. AddParameters sends the vendor id and
 * declares both outputs, ExecuteNonQuery runs the procedure, and ExtractOutputParameters then
 * copies the outputs, turning DBNull into null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenCmdGetVendorBalance : RenrenexCommandBase
  {
    protected int? _VendorId = null;
    protected decimal? _Balance;
    protected int? _CurrencyId;

    public GenCmdGetVendorBalance(int? VendorId)
    {
      this.VendorId = VendorId;
    }

    public int? VendorId
    {
      get { return _VendorId; }
      set { _VendorId = value; }
    }

    public decimal? Balance
    {
      get { return _Balance; }
      set { _Balance = value; }
    }

    public int? CurrencyId
    {
      get { return _CurrencyId; }
      set { _CurrencyId = value; }
    }

    protected override void DataPortal_ExecuteBody()
    {
      using (ConnectionManager cn = ConnectionManager.GetManager())
      {
        SqlConnection cnn = cn.Connection;
        using (SqlCommand cm = cnn.CreateCommand())
        {
          cm.CommandType = CommandType.StoredProcedure;
          cm.CommandText = "_BASE_Vendor_GetVendorBalance";
          AddParameters(cm);
          cm.ExecuteNonQuery();
          ExtractOutputParameters(cm);
        }
      }
    }

    protected virtual void AddParameters(SqlCommand cm)
    {
      // A null VendorId goes out as null, which SqlClient treats as no value supplied.
      cm.Parameters.AddWithValue("@VendorId", (object)VendorId);
      SqlParameter p;
      p = new SqlParameter("@Balance", SqlDbType.Decimal);
      // Precision 21 with Scale 5 keeps five decimal places and up to 16 integer digits.
      p.Scale = 5;
      p.Precision = 21;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
      p = new SqlParameter("@CurrencyId", SqlDbType.Int);
      p.Scale = 0;
      p.Precision = 10;
      p.Direction = ParameterDirection.Output;
      cm.Parameters.Add(p);
    }

    /// <summary>
    /// This is valid only after the command has executed; a property stays null when its output
    /// came back as DBNull.
    /// </summary>
    public virtual void ExtractOutputParameters(SqlCommand cm)
    {
      {
        decimal? t = null;
        Balance = cm.Parameters["@Balance"].Value == DBNull.Value ? t : (decimal?)cm.Parameters["@Balance"].Value;
      }
      {
        int? t = null;
        CurrencyId = cm.Parameters["@CurrencyId"].Value == DBNull.Value ? t : (int?)cm.Parameters["@CurrencyId"].Value;
      }
    }
  }
}
