using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
     /// <summary>
     /// ServiceVersion business object.
     /// </summary>
     [Serializable]
     public class ServiceVersion : GenServiceVersion, IVersionListObject
     {
          /// <summary>
          /// Lazily created shared instance. Creation is not locked, so concurrent first calls may
          /// each build one.
          /// </summary>
          protected static ServiceVersion securityInstance;
          public static ServiceVersion SecurityInstance
          {
               get {
                    if (securityInstance == null) {
                         securityInstance = new ServiceVersion();
                    }

                    return securityInstance;
               }
          }


          #region Child Constructors

          /// <summary>
          /// Creates a new instance of a ServiceVersion object.
          /// </summary>
          /// <remarks>
          /// business object.
          /// </remarks>
          internal static ServiceVersion NewServiceVersion()
          {
               return new ServiceVersion();
          }

          /// <summary>
          /// Loads a ServiceVersion object from the passed data reader.
          /// </summary>
          /// <remarks>
          /// This is a factory method used to instantiate
          /// the business object from within the data portal.
          /// </remarks>
          /// <param name="dr">The NullableDataReader to load from.</param>
          internal static ServiceVersion GetServiceVersion(NullableDataReader dr)
          {
               return new ServiceVersion(dr);
          }

          /// <summary>
          /// Protected so that instances come only from the factory methods above.
          /// </summary>
          protected ServiceVersion()
          { /* require use of factory method */
          }

          protected ServiceVersion(NullableDataReader dr)
               : base(dr) { }
          #endregion // Child Constructors

          #region VersionListManager
          /// <summary>
          /// Hides the base Id and exposes ServiceId for the version list manager, so all versions
          /// of one service share the same Id.
          /// </summary>
          public new int Id {
               get { return this.ServiceId; }
          }
          #endregion
}
}
