using System;
using System.Linq;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// Product version information (<see cref="GenProductVersion"/>).<br />
	/// This is a generated <see cref="ProductVersion"/> business object. This class is BusinessBase.
	/// </summary>

    [Serializable()]
	public class ProductVersion : GenProductVersion, IVersionListObject
	{		    
		#region Security
	    
		/// <summary>
		/// Shared instance used only for permission checks.
		/// </summary>
		protected static ProductVersion securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by <see cref="SecuritySettings.CanExecuteMethod"/>.
		/// </summary>
		public static ProductVersion SecurityInstance
        {
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ProductVersion();
				}
				return securityInstance;
			}
        }
		#endregion
		#region Constructors and Factories
		/// <summary>
		/// Creates a new version entry.
		/// </summary>
		internal static ProductVersion NewProductVersion()
		{
			return new ProductVersion();
		}
		
		internal static ProductVersion GetProductVersion(NullableDataReader dr)
		{
			return new ProductVersion(dr);
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductVersion"/> class from being created.
		/// </summary>
		protected ProductVersion()
		{
			/* Use factory methods and do not use direct creation. */
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductVersion"/> class from being created.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected ProductVersion(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}
        #endregion

        /// <summary>
        /// Exposes ProdId under the Id name that IVersionListObject expects.
        /// </summary>
        public int Id
        {
            get
            {
                return ProdId;
            }
        }
	}
}
