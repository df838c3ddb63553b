/*
 * Runs one stored procedure that takes no inputs and returns fourteen integer counts through
 * output parameters, then copies each count onto a matching nullable property. The execute method
 * gets a connection from the connection manager and builds a stored-procedure command.
 * AddParameters then declares every output slot, the command runs, and ExtractOutputParameters
 * reads the slots back. These three steps must run in that order, because output values exist only
 * after execution. Each count is null until the command has run, and stays null when the procedure
 * reports SQL NULL for it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  /// <summary>
  /// Marked serializable, so the backing fields, and with them every count read from the database,
  /// are carried along whenever an instance is serialized.
  /// </summary>
  [Serializable()]
  public class GenCmdGetDashboardToDo: RenrenexCommandBase {
    /// <summary>
    /// Each count has a protected nullable backing field and a plain public property. A null value
    /// means either that the command has not run yet or that the procedure reported NULL, and the
    /// code does not tell the two apart.
    /// </summary>
    protected int? _SOQuoteCount;

    public int? SOQuoteCount {
      get { return _SOQuoteCount; }
      set { _SOQuoteCount = value; }
    }

    protected int? _SOOpenCount;

    public int? SOOpenCount {
      get { return _SOOpenCount; }
      set { _SOOpenCount = value; }
    }

    protected int? _SOInProgressCount;

    public int? SOInProgressCount {
      get { return _SOInProgressCount; }
      set { _SOInProgressCount = value; }
    }

    protected int? _SOFullyShippedCount;

    public int? SOFullyShippedCount {
      get { return _SOFullyShippedCount; }
      set { _SOFullyShippedCount = value; }
    }

    protected int? _SOInvoicedCount;

    public int? SOInvoicedCount {
      get { return _SOInvoicedCount; }
      set { _SOInvoicedCount = value; }
    }

    protected int? _POOpenCount;

    public int? POOpenCount {
      get { return _POOpenCount; }
      set { _POOpenCount = value; }
    }

    protected int? _POInProgressCount;

    public int? POInProgressCount {
      get { return _POInProgressCount; }
      set { _POInProgressCount = value; }
    }

    protected int? _POFullyReceivedCount;

    public int? POFullyReceivedCount {
      get { return _POFullyReceivedCount; }
      set { _POFullyReceivedCount = value; }
    }

    protected int? _WOOpenCount;

    public int? WOOpenCount {
      get { return _WOOpenCount; }
      set { _WOOpenCount = value; }
    }

    protected int? _WOInProgressCount;

    public int? WOInProgressCount {
      get { return _WOInProgressCount; }
      set { _WOInProgressCount = value; }
    }

    protected int? _CSOpenCount;

    public int? CSOpenCount {
      get { return _CSOpenCount; }
      set { _CSOpenCount = value; }
    }

    protected int? _CSInProgressCount;

    public int? CSInProgressCount {
      get { return _CSInProgressCount; }
      set { _CSInProgressCount = value; }
    }

    protected int? _ReorderAvailableOnOrderBelowReorderPointCount;

    public int? ReorderAvailableOnOrderBelowReorderPointCount {
      get { return _ReorderAvailableOnOrderBelowReorderPointCount; }
      set { _ReorderAvailableOnOrderBelowReorderPointCount = value; }
    }

    protected int? _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount;

    public int? ReorderAvailableOnOrderBelowReorderPointWithZeroesCount {
      get { return _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount; }
      set { _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount = value; }
    }

    /// <summary>
    /// No inputs are taken, because every parameter sent to the procedure is output-only, so all
    /// counts start as null.
    /// </summary>
    public GenCmdGetDashboardToDo(): base() {}

    /// <summary>
    /// Both the command and the connection manager are disposed on exit, including when a database
    /// exception propagates. If ExecuteNonQuery throws, ExtractOutputParameters is never reached
    /// and the properties keep their earlier values.
    /// </summary>
    protected override void DataPortal_ExecuteBody() {
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        using(SqlCommand cmd = cn.CreateCommand()) {
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.CommandText = "_UI_Dashboard_ToDo";
          // The names declared here are the same strings ExtractOutputParameters later looks up,
          // so adding or renaming a count means changing both methods in step.
          AddParameters(cmd);
          // ExecuteNonQuery is enough because only output parameters are read; any rows the
          // procedure might select are discarded, and the output values are filled in once
          // execution completes.
          cmd.ExecuteNonQuery();
          ExtractOutputParameters(cmd);
        }
      }
    }

    /// <summary>
    /// Declared virtual so a subclass can extend the parameter list. Every parameter added here is
    /// Int and output-only, in the same order as the properties.
    /// </summary>
    protected virtual void AddParameters(SqlCommand cm) {
      // Each local SqlParameter has the same name as a protected field and hides it inside this
      // method. These lines therefore configure parameters only and never touch the stored counts.
      SqlParameter _SOQuoteCount = new SqlParameter("@SOQuoteCount", SqlDbType.Int);
      // Precision 10 with scale 0 matches the widest int, 2147483647, which has ten digits and no
      // fraction.
      _SOQuoteCount.Scale = 0;
      _SOQuoteCount.Precision = 10;
      // Output direction means no input value is sent; the server writes the value back into this
      // parameter object after the call.
      _SOQuoteCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SOQuoteCount);
      SqlParameter _SOOpenCount = new SqlParameter("@SOOpenCount", SqlDbType.Int);
      _SOOpenCount.Scale = 0;
      _SOOpenCount.Precision = 10;
      _SOOpenCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SOOpenCount);
      SqlParameter _SOInProgressCount = new SqlParameter("@SOInProgressCount", SqlDbType.Int);
      _SOInProgressCount.Scale = 0;
      _SOInProgressCount.Precision = 10;
      _SOInProgressCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SOInProgressCount);
      SqlParameter _SOFullyShippedCount = new SqlParameter("@SOFullyShippedCount", SqlDbType.Int);
      _SOFullyShippedCount.Scale = 0;
      _SOFullyShippedCount.Precision = 10;
      _SOFullyShippedCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SOFullyShippedCount);
      SqlParameter _SOInvoicedCount = new SqlParameter("@SOInvoicedCount", SqlDbType.Int);
      _SOInvoicedCount.Scale = 0;
      _SOInvoicedCount.Precision = 10;
      _SOInvoicedCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SOInvoicedCount);
      SqlParameter _POOpenCount = new SqlParameter("@POOpenCount", SqlDbType.Int);
      _POOpenCount.Scale = 0;
      _POOpenCount.Precision = 10;
      _POOpenCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_POOpenCount);
      SqlParameter _POInProgressCount = new SqlParameter("@POInProgressCount", SqlDbType.Int);
      _POInProgressCount.Scale = 0;
      _POInProgressCount.Precision = 10;
      _POInProgressCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_POInProgressCount);
      SqlParameter _POFullyReceivedCount = new SqlParameter("@POFullyReceivedCount", SqlDbType.Int);
      _POFullyReceivedCount.Scale = 0;
      _POFullyReceivedCount.Precision = 10;
      _POFullyReceivedCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_POFullyReceivedCount);
      SqlParameter _WOOpenCount = new SqlParameter("@WOOpenCount", SqlDbType.Int);
      _WOOpenCount.Scale = 0;
      _WOOpenCount.Precision = 10;
      _WOOpenCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_WOOpenCount);
      SqlParameter _WOInProgressCount = new SqlParameter("@WOInProgressCount", SqlDbType.Int);
      _WOInProgressCount.Scale = 0;
      _WOInProgressCount.Precision = 10;
      _WOInProgressCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_WOInProgressCount);
      SqlParameter _CSOpenCount = new SqlParameter("@CSOpenCount", SqlDbType.Int);
      _CSOpenCount.Scale = 0;
      _CSOpenCount.Precision = 10;
      _CSOpenCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_CSOpenCount);
      SqlParameter _CSInProgressCount = new SqlParameter("@CSInProgressCount", SqlDbType.Int);
      _CSInProgressCount.Scale = 0;
      _CSInProgressCount.Precision = 10;
      _CSInProgressCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_CSInProgressCount);
      SqlParameter _ReorderAvailableOnOrderBelowReorderPointCount = new SqlParameter("@ReorderAvailableOnOrderBelowReorderPointCount", SqlDbType.Int);
      _ReorderAvailableOnOrderBelowReorderPointCount.Scale = 0;
      _ReorderAvailableOnOrderBelowReorderPointCount.Precision = 10;
      _ReorderAvailableOnOrderBelowReorderPointCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_ReorderAvailableOnOrderBelowReorderPointCount);
      SqlParameter _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount = new SqlParameter("@ReorderAvailableOnOrderBelowReorderPointWithZeroesCount", SqlDbType.Int);
      _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount.Scale = 0;
      _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount.Precision = 10;
      _ReorderAvailableOnOrderBelowReorderPointWithZeroesCount.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_ReorderAvailableOnOrderBelowReorderPointWithZeroesCount);
    }

    /// <summary>
    /// Reads each output parameter by name and maps SQL NULL, which arrives as DBNull.Value, to a
    /// null property; any other value is unboxed to int?. Being public, it can be called on any
    /// SqlCommand carrying these fourteen names. A missing name makes the collection indexer throw
    /// IndexOutOfRangeException, and a throw partway through leaves the earlier properties already
    /// updated.
    /// </summary>
    public virtual void ExtractOutputParameters(SqlCommand cm) {
      // For example, if the procedure sets @SOQuoteCount to 7, Value holds a boxed 7 and
      // SOQuoteCount becomes 7. If it leaves the parameter NULL, Value is DBNull.Value and
      // SOQuoteCount becomes null.
      SOQuoteCount = cm.Parameters["@SOQuoteCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@SOQuoteCount"].Value;
      SOOpenCount = cm.Parameters["@SOOpenCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@SOOpenCount"].Value;
      SOInProgressCount = cm.Parameters["@SOInProgressCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@SOInProgressCount"].Value;
      SOFullyShippedCount = cm.Parameters["@SOFullyShippedCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@SOFullyShippedCount"].Value;
      SOInvoicedCount = cm.Parameters["@SOInvoicedCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@SOInvoicedCount"].Value;
      POOpenCount = cm.Parameters["@POOpenCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@POOpenCount"].Value;
      POInProgressCount = cm.Parameters["@POInProgressCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@POInProgressCount"].Value;
      POFullyReceivedCount = cm.Parameters["@POFullyReceivedCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@POFullyReceivedCount"].Value;
      WOOpenCount = cm.Parameters["@WOOpenCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@WOOpenCount"].Value;
      WOInProgressCount = cm.Parameters["@WOInProgressCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@WOInProgressCount"].Value;
      CSOpenCount = cm.Parameters["@CSOpenCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@CSOpenCount"].Value;
      CSInProgressCount = cm.Parameters["@CSInProgressCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@CSInProgressCount"].Value;
      ReorderAvailableOnOrderBelowReorderPointCount = cm.Parameters["@ReorderAvailableOnOrderBelowReorderPointCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@ReorderAvailableOnOrderBelowReorderPointCount"].Value;
      ReorderAvailableOnOrderBelowReorderPointWithZeroesCount = cm.Parameters["@ReorderAvailableOnOrderBelowReorderPointWithZeroesCount"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@ReorderAvailableOnOrderBelowReorderPointWithZeroesCount"].Value;
    }
  }
}
