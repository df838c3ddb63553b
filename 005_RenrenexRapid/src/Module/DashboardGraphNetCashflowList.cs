/*
 * Fetches the net-cashflow dashboard series from the _UI_Dashboard_Graph_NetCashflow stored
 * procedure into a child list of DashboardGraphNetCashflow items. GetFromStoredProcedure creates a
 * command holding the date range, GroupBy, SoStatus and PoStatus, and DataPortal.Execute runs its
 * DataPortal_ExecuteBody. That method binds the five parameters, executes the reader and builds
 * the list through GetDashboardGraphNetCashflowList and Fetch. Each row becomes one item built by
 * GetDashboardGraphNetCashflow, and the result travels back in the command's list field.
 */
#region 

using System;
using Renrenex.Rapid.Base;
using log4net;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.Collections.Generic;

#endregion

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class GenDashboardGraphNetCashflowList : BusinessListBase<DashboardGraphNetCashflowList, DashboardGraphNetCashflow> {
    /// <summary>
    /// Gives the 1-based position of the exact object passed, found by reference. The first item
    /// gives 1, and an object not in the list gives null.
    /// </summary>
    public virtual int? GetLineNumber(DashboardGraphNetCashflow item) {
      for (int i = 0; i < this.Count; i++) {
        if (ReferenceEquals(item, this[i])) { return i + 1; }
      }
      return null;
    }

    /// <summary>
    /// Adds a new <see cref="Rapid.Module.DashboardGraphNetCashflow">DashboardGraphNetCashflow</see> item to the collection.
    /// </summary>
    public virtual void AddNewDashboardGraphNetCashflow() {
      // The item is added before DoSetDefaultValues runs, the same order used by both AddNew paths
      // below.
      DashboardGraphNetCashflow item = DashboardGraphNetCashflow.NewDashboardGraphNetCashflow();
      this.Add(item);
      item.DoSetDefaultValues();
    }

    /// <summary>
    /// Replaces the base AddNew with one that returns the typed item.
    /// </summary>
    public new DashboardGraphNetCashflow AddNew() {
      DashboardGraphNetCashflow item = DashboardGraphNetCashflow.NewDashboardGraphNetCashflow();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// Called by the binding list's AddNew and builds the item the same way as
    /// AddNewDashboardGraphNetCashflow.
    /// </summary>
    protected override object AddNewCore() {
      DashboardGraphNetCashflow item = DashboardGraphNetCashflow.NewDashboardGraphNetCashflow();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// AllowNew permits adding rows through binding. MarkAsChild makes the list a child saved with
    /// its parent.
    /// </summary>
    protected GenDashboardGraphNetCashflowList() {
      /* do not use parameterless constructor for a collection! */
      this.AllowNew = true;
      this.MarkAsChild();
    }

    public virtual void CloneFrom(DashboardGraphNetCashflowList source) {
      // Change notifications are paused during the rebuild and resumed at the end, so listeners
      // see no intermediate states.
      this.RaiseListChangedEvents = false;
      // First remove all locals and their children.
      List<DashboardGraphNetCashflow> localToRemove = new List<DashboardGraphNetCashflow>(this);
      // Items are removed from a separate copy, so the collection is not changed while it is being
      // enumerated.
      foreach (DashboardGraphNetCashflow l in localToRemove) {
        this.Remove(l);
      }
      DashboardGraphNetCashflow local;
      foreach (DashboardGraphNetCashflow sourceChild in source) {
        // Every source item gets its own new copy, so edits to one list do not reach the other.
        local = DashboardGraphNetCashflow.NewDashboardGraphNetCashflow();
        local.CloneFrom(sourceChild);
        this.Add(local);
      }
      this.RaiseListChangedEvents = true;
    }

    internal virtual void Fetch(NullableDataReader dr) {
      this.RaiseListChangedEvents = false;
      // The existing contents are dropped first, so calling Fetch again gives only the new rows,
      // or none if the reader is empty.
      this.Clear();
      while (dr.Read()) {
        // GetDashboardGraphNetCashflow reads only the current row; the loop advances the reader.
        this.Add(DashboardGraphNetCashflow.GetDashboardGraphNetCashflow(dr));
      }
      this.RaiseListChangedEvents = true;
    }

    public virtual List<DashboardGraphNetCashflow> ExportToList() {
      // A snapshot of the current items; the List is new, but the items are the same objects.
      List<DashboardGraphNetCashflow> l = new List<DashboardGraphNetCashflow>();
      foreach (DashboardGraphNetCashflow i in this) {
        l.Add(i);
      }
      return l;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_NetCashflow

    [Serializable]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
      /// <summary>
      /// Procedure inputs copied in by the constructor and turned into parameters by AddParameters.
      /// </summary>
      internal SmartDate? FromDate;
      internal SmartDate? ToDate;
      internal int? GroupBy;
      internal byte[] SoStatus;
      internal byte[] PoStatus;
      /// <summary>
      /// Holds the loaded rows once DataPortal_ExecuteBody finishes.
      /// </summary>
      internal DashboardGraphNetCashflowList list;

      public GenGetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus, byte[] PoStatus) {
        this.FromDate = FromDate;
        this.ToDate = ToDate;
        this.GroupBy = GroupBy;
        this.SoStatus = SoStatus;
        this.PoStatus = PoStatus;
      }

      protected override void DataPortal_ExecuteBody() {
        // BulkConnection's manager supplies the connection, which is given back when the using
        // block exits.
        using (ConnectionManager mgr = BulkConnection.GetManager()) {
          SqlConnection cn = mgr.Connection;
          using (SqlCommand cmd = cn.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "_UI_Dashboard_Graph_NetCashflow";
            AddParameters(cmd);
            // The reader closes before ExtractOutputParameters, since output parameter values are
            // only set once the reader is closed.
            using (NullableDataReader dr2 = new NullableDataReader(cmd.ExecuteReader())) {
              list = DashboardGraphNetCashflowList.GetDashboardGraphNetCashflowList(dr2);
            }
            ExtractOutputParameters(cmd);
          }
        }
      }

      protected virtual void AddParameters(SqlCommand cm) {
        // Null dates go through as database nulls; set dates are sent as their DBValue.
        cm.Parameters.AddWithValue("@FromDate", FromDate == null ? (object)DBNull.Value : FromDate.Value.DBValue);
        cm.Parameters.AddWithValue("@ToDate", ToDate == null ? (object)DBNull.Value : ToDate.Value.DBValue);
        // A missing GroupBy goes as DBNull, and a value such as 2 is boxed so that both branches
        // have the type object.
        cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
        // A null status array becomes DBNull; a non-null array is passed as given. PoStatus below
        // follows the same rule.
        cm.Parameters.AddWithValue("@SoStatus", (object)SoStatus ?? DBNull.Value);
        cm.Parameters.AddWithValue("@PoStatus", (object)PoStatus ?? DBNull.Value);
      }

      /// <summary>
      /// No-op hook run after the reader closes, which a subclass may override to read output
      /// values from cm.
      /// </summary>
      public virtual void ExtractOutputParameters(SqlCommand cm) {
      }
    }

    #endregion

    #endregion

  }

  #region DashboardGraphNetCashflowList

  [Serializable]
  public class DashboardGraphNetCashflowList : GenDashboardGraphNetCashflowList {

    #region Factory

    internal static DashboardGraphNetCashflowList NewDashboardGraphNetCashflowList() {
      return new DashboardGraphNetCashflowList();
    }

    /// <summary>
    /// Creates an empty list and loads it from all rows left in dr.
    /// </summary>
    internal static DashboardGraphNetCashflowList GetDashboardGraphNetCashflowList(NullableDataReader dr) {
      var list = new DashboardGraphNetCashflowList();
      list.Fetch(dr);
      return list;
    }

    public DashboardGraphNetCashflowList() { }

    #endregion

    /// <summary>
    /// Reads the list from the command returned by DataPortal.Execute, because the portal may
    /// return a different instance from the one passed in. Null arguments are sent as database
    /// nulls.
    /// </summary>
    public static DashboardGraphNetCashflowList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus, byte[] PoStatus) {
      var cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus, PoStatus);
      cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
      return cmd.list;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_NetCashflow

    /// <summary>
    /// Concrete command used by GetFromStoredProcedure. It passes its five arguments straight to
    /// the Gen base.
    /// </summary>
    [Serializable]
    public class GetFromStoredProcedureCommand : GenDashboardGraphNetCashflowList.GenGetFromStoredProcedureCommand {

      public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus, byte[] PoStatus) : base(FromDate, ToDate, GroupBy, SoStatus, PoStatus) { }
    }

    #endregion

    #endregion

  }

  #endregion

}
