using System;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.
  /// </summary>
  [Serializable()]
  public class CountSheetSnapshotList : GenCountSheetSnapshotList
  {
    #region Factory Methods

    internal static CountSheetSnapshotList NewCountSheetSnapshotList()
    {
      return new CountSheetSnapshotList();
    }

    internal static CountSheetSnapshotList GetCountSheetSnapshotList(NullableDataReader dr)
    {
      CountSheetSnapshotList obj = new CountSheetSnapshotList();
      // The reader is read to the end, so the caller must not expect further rows from it
      // afterwards.
      obj.Fetch(dr);
      return obj;
    }

    /// <summary>
    /// Standard constructor.
    /// </summary>
    public CountSheetSnapshotList()
    {
      // Use factory methods and do not use direct creation.

    }

    #endregion


    #region Commands

    [Serializable()]
    public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
    {

      public GetFromStoredProcedureCommand(int? CountSheetId) : base(CountSheetId)
      {
      }
    }

    /// <summary>
    /// Populates the collection through the _INV_CountSheet_Snapshot stored procedure.
    /// </summary>
    public static CountSheetSnapshotList GetFromStoredProcedure(int? CountSheetId)
    {
      // Uses the Command object to populate the collection.
      var cm = new GetFromStoredProcedureCommand(CountSheetId);
      // The portal may return a different command instance, so the result is read from the
      // returned object, not the original.
      cm = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cm);

      // Return the result.
      return cm.list;
    }
    #endregion
  }
}
