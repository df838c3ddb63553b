#region Using directives

using System;
using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// inFlowMessagesUser (read only object).<br/>
  /// This is a generated base class of <see cref="inFlowMessagesUser"/> business object.
  /// </summary>
  [Serializable]
  public class inFlowMessagesUser : GeninFlowMessagesUser
  {
    #region Security

    /// <summary>
    /// Created lazily on first use and shared by the whole process; only used to ask permission
    /// questions, not to hold data.
    /// </summary>
    protected static inFlowMessagesUser securityInstance = null;

    public static inFlowMessagesUser SecurityInstance
    {
      get
      {
        // The check and the assignment are not under a lock, so two threads may each create an
        // instance; either one can answer the permission checks.
        if (securityInstance == null)
          securityInstance = new inFlowMessagesUser();
        return securityInstance;
      }
    }
    #endregion

    #region Factory Methods

    /// <summary>
    /// Factory method. Creates a new <see cref="inFlowMessagesUser"/> object.
    /// </summary>
    /// <returns>A reference to the created <see cref="inFlowMessagesUser"/> object.</returns>
    internal static inFlowMessagesUser NewinFlowMessagesUser()
    {
      return new inFlowMessagesUser();
    }

    /// <summary>
    /// Factory method. Creates a <see cref="inFlowMessagesUser"/> object, based on given parameters.
    /// </summary>
    /// <param name="dr">The SafeDataReader object pointer.</param>
    /// <returns>A reference to the fetched <see cref="inFlowMessagesUser"/> object.</returns>
    internal static inFlowMessagesUser GetinFlowMessagesUser(NullableDataReader dr)
    {
      return new inFlowMessagesUser(dr);
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="inFlowMessagesUser"/> class.
    /// </summary>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    protected inFlowMessagesUser()
    { /* Prevent direct creation */ }

    /// <summary>
    /// Initializes a new instance of the <see cref="inFlowMessagesUser"/> class.
    /// </summary>
    /// <param name="dr">The SafeDataReader object pointer.</param>
    protected inFlowMessagesUser(NullableDataReader dr)
      : base(dr)
    { /* Prevent direct creation */ }

    #endregion
  }
}
