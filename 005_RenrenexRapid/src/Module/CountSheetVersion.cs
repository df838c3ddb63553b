/*
 * Concrete count sheet version, built only through the internal factories, which call the base
 * constructors. SecurityInstance creates one shared instance on first access and returns that same
 * instance afterwards.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CountSheetVersion object.
	/// </summary>
	[Serializable]
	public class CountSheetVersion : GenCountSheetVersion, IVersionListObject
	{
        protected static CountSheetVersion securityInstance;
        public static CountSheetVersion SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new CountSheetVersion();
                }
                return securityInstance;
            }
        }
		
		#region Factory Methods

		internal static CountSheetVersion NewCountSheetVersion()
		{
			return new CountSheetVersion();
		}

		internal static CountSheetVersion GetCountSheetVersion(NullableDataReader dr)
		{			
			return new CountSheetVersion(dr);
		}

		protected CountSheetVersion()
		{
			/* require use of factory methods */
		}
		
		protected CountSheetVersion(NullableDataReader dr) :
			base(dr)
        { 
        }

		#endregion

        #region IVersionListObject Members

        /// <summary>
        /// Returns CountSheetId, so every version of the same count sheet reports the same Id.
        /// </summary>
        public int Id
        {
            get { return CountSheetId; }
        }

        #endregion
	}
}
