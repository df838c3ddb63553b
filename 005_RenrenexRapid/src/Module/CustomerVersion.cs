/*
 * Customer version row exposed through IVersionListObject. Instances come from the internal
 * factories or the lazily created SecurityInstance.
 */
using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CustomerVersion
	/// </summary>
	[Serializable()]
	public class CustomerVersion : GenCustomerVersion, IVersionListObject
	{
		#region Factory Methods

        protected static CustomerVersion securityInstance;
        public static CustomerVersion SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new CustomerVersion();
                }
                return securityInstance;
            }
        }

		internal static CustomerVersion NewCustomerVersion()
		{
			return new CustomerVersion();
		}

		internal static CustomerVersion GetCustomerVersion(NullableDataReader dr)
		{
			return new CustomerVersion(dr);
		}

		protected CustomerVersion() 
		{
		}

		protected CustomerVersion(NullableDataReader dr): base(dr)
		{
		}

		#endregion

        #region Business Methods

		/// <summary>
		/// Returns the customer id, not the version number, so every version of one customer
		/// reports the same Id.
		/// </summary>
		public int Id 
		{ 
			get { return CustomerId; }
		}
		#endregion
    }
}
