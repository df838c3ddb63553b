/*
 * Runs the _UI_Dashboard_Graph_CustomerPaymentsDue stored procedure and keeps each returned row as
 * a DashboardGraphCustomerPaymentsDue in a CSLA child list. GetFromStoredProcedure packs the date
 * range, GroupBy and SoStatus into a command and sends it through DataPortal.Execute.
 * DataPortal_ExecuteBody opens a connection, binds the parameters and passes the reader to the
 * list factory. That factory's Fetch turns every row into one item. The Gen classes hold the
 * logic, and the derived list adds the factories and the concrete command type.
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
  public class GenDashboardGraphCustomerPaymentsDueList : BusinessListBase<DashboardGraphCustomerPaymentsDueList, DashboardGraphCustomerPaymentsDue> {
    /// <summary>
    /// Returns the item's 1-based position, matched by reference rather than by Equals. In a list
    /// A, B, C the call for B gives 2. An item this list does not hold gives null.
    /// </summary>
    public virtual int? GetLineNumber(DashboardGraphCustomerPaymentsDue item) {
      for (int i = 0; i < this.Count; i++) {
        if (ReferenceEquals(item, this[i])) { return i + 1; }
      }
      return null;
    }

    /// <summary>
    /// Adds a new <see cref="Rapid.Module.DashboardGraphCustomerPaymentsDue">DashboardGraphCustomerPaymentsDue</see> item to the collection.
    /// </summary>
    public virtual void AddNewDashboardGraphCustomerPaymentsDue() {
      // Defaults are applied only after the item is already in the list. AddNew and AddNewCore use
      // the same order.
      DashboardGraphCustomerPaymentsDue item = DashboardGraphCustomerPaymentsDue.NewDashboardGraphCustomerPaymentsDue();
      this.Add(item);
      item.DoSetDefaultValues();
    }

    /// <summary>
    /// Hides the base AddNew so that callers get the typed new item back.
    /// </summary>
    public new DashboardGraphCustomerPaymentsDue AddNew() {
      DashboardGraphCustomerPaymentsDue item = DashboardGraphCustomerPaymentsDue.NewDashboardGraphCustomerPaymentsDue();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// Data binding's AddNew lands here and builds the item the same way as
    /// AddNewDashboardGraphCustomerPaymentsDue.
    /// </summary>
    protected override object AddNewCore() {
      DashboardGraphCustomerPaymentsDue item = DashboardGraphCustomerPaymentsDue.NewDashboardGraphCustomerPaymentsDue();
      this.Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    /// <summary>
    /// AllowNew lets bound views add rows. MarkAsChild makes this a child list that is saved
    /// through its parent.
    /// </summary>
    protected GenDashboardGraphCustomerPaymentsDueList() {
      /* do not use parameterless constructor for a collection! */
      this.AllowNew = true;
      this.MarkAsChild();
    }

    public virtual void CloneFrom(DashboardGraphCustomerPaymentsDueList source) {
      // List change events stay off while the contents are rebuilt, so bound views do not get one
      // event per removed or added item. They are switched back on at the end.
      this.RaiseListChangedEvents = false;
      // First remove all locals and their children.
      List<DashboardGraphCustomerPaymentsDue> localToRemove = new List<DashboardGraphCustomerPaymentsDue>(this);
      // Removal walks the snapshot copy, so the loop never enumerates the collection it is
      // changing.
      foreach (DashboardGraphCustomerPaymentsDue l in localToRemove) {
        this.Remove(l);
      }
      DashboardGraphCustomerPaymentsDue local;
      foreach (DashboardGraphCustomerPaymentsDue sourceChild in source) {
        // Each source child is copied into a fresh item, so the two lists do not share objects. An
        // empty source leaves this list empty.
        local = DashboardGraphCustomerPaymentsDue.NewDashboardGraphCustomerPaymentsDue();
        local.CloneFrom(sourceChild);
        this.Add(local);
      }
      this.RaiseListChangedEvents = true;
    }

    internal virtual void Fetch(NullableDataReader dr) {
      this.RaiseListChangedEvents = false;
      // Clearing first makes a repeated Fetch replace the rows instead of appending to them. A
      // reader with zero rows leaves an empty list.
      this.Clear();
      while (dr.Read()) {
        this.Add(DashboardGraphCustomerPaymentsDue.GetDashboardGraphCustomerPaymentsDue(dr));
      }
      this.RaiseListChangedEvents = true;
    }

    public virtual List<DashboardGraphCustomerPaymentsDue> ExportToList() {
      // The returned List is separate from this collection, so adding or removing later does not
      // affect it. It still holds the same item objects.
      List<DashboardGraphCustomerPaymentsDue> l = new List<DashboardGraphCustomerPaymentsDue>();
      foreach (DashboardGraphCustomerPaymentsDue i in this) {
        l.Add(i);
      }
      return l;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_CustomerPaymentsDue

    [Serializable]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase {
      /// <summary>
      /// Set by the constructor and read by AddParameters when the procedure runs.
      /// </summary>
      internal SmartDate? FromDate;
      internal SmartDate? ToDate;
      internal int? GroupBy;
      internal byte[] SoStatus;
      /// <summary>
      /// Filled by DataPortal_ExecuteBody and read back by GetFromStoredProcedure.
      /// </summary>
      internal DashboardGraphCustomerPaymentsDueList list;

      public GenGetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus) {
        this.FromDate = FromDate;
        this.ToDate = ToDate;
        this.GroupBy = GroupBy;
        this.SoStatus = SoStatus;
      }

      protected override void DataPortal_ExecuteBody() {
        // The connection comes from the BulkConnection manager and is released when the using
        // block ends.
        using (ConnectionManager mgr = BulkConnection.GetManager()) {
          SqlConnection cn = mgr.Connection;
          using (SqlCommand cmd = cn.CreateCommand()) {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "_UI_Dashboard_Graph_CustomerPaymentsDue";
            AddParameters(cmd);
            // The reader is disposed before ExtractOutputParameters runs, because ADO.NET fills
            // output parameters only after the reader is closed.
            using (NullableDataReader dr2 = new NullableDataReader(cmd.ExecuteReader())) {
              list = DashboardGraphCustomerPaymentsDueList.GetDashboardGraphCustomerPaymentsDueList(dr2);
            }
            ExtractOutputParameters(cmd);
          }
        }
      }

      protected virtual void AddParameters(SqlCommand cm) {
        // A null date is passed as a database null; otherwise the DBValue of the SmartDate is sent.
        cm.Parameters.AddWithValue("@FromDate", FromDate == null ? (object)DBNull.Value : FromDate.Value.DBValue);
        cm.Parameters.AddWithValue("@ToDate", ToDate == null ? (object)DBNull.Value : ToDate.Value.DBValue);
        // A null GroupBy is sent as DBNull. The object cast gives both branches one type, so 3 is
        // sent as the int 3.
        cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
        // A null SoStatus array becomes DBNull; any other array is passed through unchanged.
        cm.Parameters.AddWithValue("@SoStatus", (object)SoStatus ?? DBNull.Value);
      }

      /// <summary>
      /// Empty hook called after the reader is closed, for a subclass to read output parameters
      /// from cm.
      /// </summary>
      public virtual void ExtractOutputParameters(SqlCommand cm) {
      }
    }

    #endregion

    #endregion

  }

  #region DashboardGraphCustomerPaymentsDueList

  [Serializable]
  public class DashboardGraphCustomerPaymentsDueList : GenDashboardGraphCustomerPaymentsDueList {

    #region Factory

    internal static DashboardGraphCustomerPaymentsDueList NewDashboardGraphCustomerPaymentsDueList() {
      return new DashboardGraphCustomerPaymentsDueList();
    }

    /// <summary>
    /// Builds a new list and fills it from every remaining row of dr.
    /// </summary>
    internal static DashboardGraphCustomerPaymentsDueList GetDashboardGraphCustomerPaymentsDueList(NullableDataReader dr) {
      var list = new DashboardGraphCustomerPaymentsDueList();
      list.Fetch(dr);
      return list;
    }

    public DashboardGraphCustomerPaymentsDueList() { }

    #endregion

    /// <summary>
    /// The list is read from the command that DataPortal.Execute returns, not from the one passed
    /// in, since the portal may return another instance. Null arguments reach the procedure as
    /// database nulls.
    /// </summary>
    public static DashboardGraphCustomerPaymentsDueList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus) {
      var cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
      cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
      return cmd.list;
    }

    #region Stored Procedures

    #region _UI_Dashboard_Graph_CustomerPaymentsDue

    /// <summary>
    /// Concrete command created by GetFromStoredProcedure. It only forwards its four arguments to
    /// the Gen base.
    /// </summary>
    [Serializable]
    public class GetFromStoredProcedureCommand : GenDashboardGraphCustomerPaymentsDueList.GenGetFromStoredProcedureCommand {

      public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus) : base(FromDate, ToDate, GroupBy, SoStatus) { }
    }

    #endregion

    #endregion

  }

  #endregion

}
