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
    #region Authorization Rules

    protected static WorkOrderSticky securityInstance;

    /// <summary>
    /// Returns a singleton instance used for authorisation rules.
    /// </summary>
    /// <remarks>
    /// The singleton instance is never null and has all types of authorisation.
    /// The instance should not be used to create, get, save or delete an instance of the object.
    /// It is only used for authroisation checks on UI level.
    /// </remarks>
    public static WorkOrderSticky SecurityInstance
    {
      get
      {
        // Lazy creation without a lock, so concurrent first calls may each build an instance; only
        // one is kept.
        if (securityInstance == null)
        {
          // Building the instance runs the full constructor, so it also takes a temporary negative
          // id from the shared counter.
          securityInstance = new WorkOrderSticky();
        }
        return securityInstance;
      }
    }

    #endregion
    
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

    protected WorkOrderSticky(NullableDataReader dr): base(dr)
    {
    }

    #endregion // Factory Methods
  }
}
