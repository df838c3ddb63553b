/*
 * Runs the _UI_Dashboard_Graph_PurchaseOrders stored procedure and stores its rows as
 * DashboardGraphPurchaseOrders items in a child list. GetFromStoredProcedure creates a command
 * with the date range, GroupBy and PoStatus and executes it through DataPortal.Execute. The
 * command's DataPortal_ExecuteBody binds the parameters, runs the reader and fills its list field
 * through GetDashboardGraphPurchaseOrdersList and Fetch. The caller then reads that field from the
 * returned command.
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
  public class GenDashboardGraphPurchaseOrdersList : BusinessListBase<DashboardGraphPurchaseOrdersList, DashboardGraphPurchaseOrders> {
    /// <summary>
    /// Searches by reference and returns position plus one. The fourth item yields 4, and an object
    /// not in the list yields null.
    /// </summary>
    public virtual int? GetLineNumber(DashboardGraphPurchaseOrders item) {
      for (int i = 0; i < this.Count; i++) {
        if (ReferenceEquals(item, this[i])) { return i + 1; }
      }
      return null;
    }

    /// <summary>
    /// Adds a new <see cref="Rapid.Module.DashboardGraphPurchaseOrders">DashboardGraphPurchaseOrders</see> item to the collection.
    /// </summary>
    public virtual void AddNewDashboardGraphPurchaseOrders() {
      // DoSetDefaultValues runs once the item has been added, matching AddNew and AddNewCore.
      DashboardGraphPurchaseOrders item = DashboardGraphPurchaseOrders.NewDashboardGraphPurchaseOrders();
      this.Add(item);
      item.DoSetDefaultValues();
    }

    /// <summary>
    /// Shadows the base AddNew to hand back the typed item.
    /// </summary>
    public new DashboardGraphPurchaseOrders AddNew() {
      DashboardGraphPurchaseOrders item = DashboardGraphPurchaseOrders.NewDashboardGraphPurchaseOrders();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// Entry point for binding's AddNew. It creates the item exactly as
    /// AddNewDashboardGraphPurchaseOrders does.
    /// </summary>
    protected override object AddNewCore() {
      DashboardGraphPurchaseOrders item = DashboardGraphPurchaseOrders.NewDashboardGraphPurchaseOrders();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// AllowNew enables adding through binding. MarkAsChild makes this list a child saved via its
    /// parent.
    /// </summary>
    protected GenDashboardGraphPurchaseOrdersList() {
      /* do not use parameterless constructor for a collection! */
      this.AllowNew = true;
      this.MarkAsChild();
    }

    public virtual void CloneFrom(DashboardGraphPurchaseOrdersList source) {
      // Events are suppressed during the rebuild and re-enabled once the copy is complete.
      this.RaiseListChangedEvents = false;
      // First remove all locals and their children.
      List<DashboardGraphPurchaseOrders> localToRemove = new List<DashboardGraphPurchaseOrders>(this);
      // Iterates the snapshot, not the live list, so removing items does not disturb the loop.
      foreach (DashboardGraphPurchaseOrders l in localToRemove) {
        this.Remove(l);
      }
      DashboardGraphPurchaseOrders local;
      foreach (DashboardGraphPurchaseOrders sourceChild in source) {
        // Source items are copied into new objects rather than added directly, so the lists stay
        // independent.
        local = DashboardGraphPurchaseOrders.NewDashboardGraphPurchaseOrders();
        local.CloneFrom(sourceChild);
        this.Add(local);
      }
      this.RaiseListChangedEvents = true;
    }

    internal virtual void Fetch(NullableDataReader dr) {
      this.RaiseListChangedEvents = false;
      // Clears any prior rows so the list mirrors only this reader. No rows gives an empty list.
      this.Clear();
      while (dr.Read()) {
        // Each iteration turns the current row into one item.
        this.Add(DashboardGraphPurchaseOrders.GetDashboardGraphPurchaseOrders(dr));
      }
      this.RaiseListChangedEvents = true;
    }

    public virtual List<DashboardGraphPurchaseOrders> ExportToList() {
      // Copies the current items into a new List; the item objects themselves are shared.
      List<DashboardGraphPurchaseOrders> l = new List<DashboardGraphPurchaseOrders>();
      foreach (DashboardGraphPurchaseOrders i in this) {
        l.Add(i);
      }
      return l;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_PurchaseOrders

    [Serializable]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
      /// <summary>
      /// Arguments held for AddParameters, set once in the constructor.
      /// </summary>
      internal SmartDate? FromDate;
      internal SmartDate? ToDate;
      internal int? GroupBy;
      internal byte[] PoStatus;
      /// <summary>
      /// Result set by DataPortal_ExecuteBody and returned by GetFromStoredProcedure.
      /// </summary>
      internal DashboardGraphPurchaseOrdersList list;

      public GenGetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus) {
        this.FromDate = FromDate;
        this.ToDate = ToDate;
        this.GroupBy = GroupBy;
        this.PoStatus = PoStatus;
      }

      protected override void DataPortal_ExecuteBody() {
        // The connection is obtained from BulkConnection's manager and released at the end of the
        // using block.
        using (ConnectionManager mgr = BulkConnection.GetManager()) {
          SqlConnection cn = mgr.Connection;
          using (SqlCommand cmd = cn.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "_UI_Dashboard_Graph_PurchaseOrders";
            AddParameters(cmd);
            // Disposing the reader first matters, because output parameters of a SqlCommand are
            // populated only after its reader is closed.
            using (NullableDataReader dr2 = new NullableDataReader(cmd.ExecuteReader())) {
              list = DashboardGraphPurchaseOrdersList.GetDashboardGraphPurchaseOrdersList(dr2);
            }
            ExtractOutputParameters(cmd);
          }
        }
      }

      protected virtual void AddParameters(SqlCommand cm) {
        // A null date becomes a database null; a set one is sent as its DBValue.
        cm.Parameters.AddWithValue("@FromDate", FromDate == null ? (object)DBNull.Value : FromDate.Value.DBValue);
        cm.Parameters.AddWithValue("@ToDate", ToDate == null ? (object)DBNull.Value : ToDate.Value.DBValue);
        // When GroupBy has no value, DBNull is sent; otherwise the int is boxed, so both branches
        // are object.
        cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
        // A null PoStatus goes as DBNull, and a non-null array goes unchanged.
        cm.Parameters.AddWithValue("@PoStatus", (object)PoStatus ?? DBNull.Value);
      }

      /// <summary>
      /// Empty hook invoked after the reader is closed, which an override can use to read output
      /// parameters.
      /// </summary>
      public virtual void ExtractOutputParameters(SqlCommand cm) {
      }
    }

    #endregion

    #endregion

  }

  #region DashboardGraphPurchaseOrdersList

  [Serializable]
  public class DashboardGraphPurchaseOrdersList : GenDashboardGraphPurchaseOrdersList {

    #region Factory

    internal static DashboardGraphPurchaseOrdersList NewDashboardGraphPurchaseOrdersList() {
      return new DashboardGraphPurchaseOrdersList();
    }

    /// <summary>
    /// Creates a list and fetches every remaining row of dr into it.
    /// </summary>
    internal static DashboardGraphPurchaseOrdersList GetDashboardGraphPurchaseOrdersList(NullableDataReader dr) {
      var list = new DashboardGraphPurchaseOrdersList();
      list.Fetch(dr);
      return list;
    }

    public DashboardGraphPurchaseOrdersList() { }

    #endregion

    /// <summary>
    /// Uses the command returned from DataPortal.Execute, since the portal may return another
    /// instance, and returns its list. Null arguments reach the procedure as database nulls.
    /// </summary>
    public static DashboardGraphPurchaseOrdersList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus) {
      var cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, PoStatus);
      cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
      return cmd.list;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_PurchaseOrders

    /// <summary>
    /// Concrete command created by GetFromStoredProcedure, forwarding all four arguments to the Gen
    /// base.
    /// </summary>
    [Serializable]
    public class GetFromStoredProcedureCommand : GenDashboardGraphPurchaseOrdersList.GenGetFromStoredProcedureCommand {

      public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus) : base(FromDate, ToDate, GroupBy, PoStatus) { }
    }

    #endregion

    #endregion

  }

  #endregion

}
