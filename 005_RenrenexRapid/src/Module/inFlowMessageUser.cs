#region Using directives

using System;
using System.Data.SqlClient;
using System.Security.Principal;

using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

#endregion

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// inFlowMessageUser (editable root object).<br/>
	/// This is a generated base class of <see cref="inFlowMessageUser"/> business object.
	/// </summary>
	[Serializable]
  public class inFlowMessageUser : GeninFlowMessageUser
	{
    #region Security

    protected static inFlowMessageUser securityInstance = null;

    /// <summary>
    /// A shared, lazily made instance that exists only to ask the permission methods before any
    /// real object is created or fetched.
    /// </summary>
    public static inFlowMessageUser SecurityInstance
    {
      get
      {
        if (securityInstance == null)
          securityInstance = new inFlowMessageUser();
        return securityInstance;
      }
    }
    #endregion

    #region Factory Methods

    /// <summary>
    /// Factory method. Creates a new <see cref="inFlowMessageUser"/> object.
    /// </summary>
    /// <returns>A reference to the created <see cref="inFlowMessageUser"/> object.</returns>
    public static inFlowMessageUser NewinFlowMessageUser()
    {
      // The permission check runs before the data portal call, so an unauthorized caller never
      // reaches the database.
      if (!SecurityInstance.CanAddObject())
        throw new System.Security.SecurityException("User not authorized to add inFlowMessageUser");

      var obj = Csla.DataPortal.Create<inFlowMessageUser>();
      // A freshly created object is marked clean so that it does not count as changed until the
      // user edits it.
      obj.MarkClean();
      return obj;
    }

		/// <summary>
		/// Factory method. Loads a <see cref="inFlowMessageUser"/> object, based on given parameters.
		/// </summary>
		/// <param name="id">The In flow message id.</param>
		/// <returns>A reference to the fetched <see cref="inFlowMessageUser"/> object.</returns>
    public static inFlowMessageUser GetinFlowMessageUser(int id)
		{
      if (!SecurityInstance.CanGetObject())
        throw new System.Security.SecurityException("User not authorized to view a resource");

      // Fetch looks up the record by message id through the Criteria class.
      return Csla.DataPortal.Fetch<inFlowMessageUser>(new Criteria(id));
		}

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="inFlowMessageUser"/> class.
    /// </summary>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    protected inFlowMessageUser()
		{ /* Prevent direct creation */ }

    #endregion
	}
}
