/*
 * Adds internal factory methods over GenWorkOrderSticky. One creates an empty instance and the
 * other builds one from a reader row.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.
  /// </summary>
  [Serializable()]
  public class WorkOrderSticky : GenWorkOrderSticky
  {
    
    #region Factory Methods

    internal static WorkOrderSticky NewWorkOrderSticky()
    {
      return new WorkOrderSticky();
    }

    internal static WorkOrderSticky GetWorkOrderSticky(NullableDataReader dr)
    {
      return new WorkOrderSticky(dr);
    }


    protected WorkOrderSticky()
    {
    }

    /// <summary>
    /// All reading of dr is left to the GenWorkOrderSticky constructor.
    /// </summary>
    protected WorkOrderSticky(NullableDataReader dr): base(dr)
    {
    }

    #endregion // Factory Methods
  }
}
