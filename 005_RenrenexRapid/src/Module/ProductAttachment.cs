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
	/// ProductAttachment (<see cref="GenProductAttachment"/>).<br />
	/// This is a generated <see cref="ProductAttachment"/> business object. This class is BusinessBase.
	/// </summary>

    [Serializable()]
	public class ProductAttachment : GenProductAttachment
	{		    
		#region Security
	    
		/// <summary>
		/// Shared instance used only for permission checks; it is never saved or bound to data.
		/// </summary>
		protected static ProductAttachment securityInstance;

		/// <summary>
		/// Returning an instance of this static object is used by <see cref="SecuritySettings.CanExecuteMethod"/>.
		/// </summary>
		public static ProductAttachment SecurityInstance
        {
			get
			{
				// Lazy creation without a lock, so two threads racing here may each build an
				// instance; only one stays stored.
				if (securityInstance == null)
				{
					securityInstance = new ProductAttachment();
				}
				return securityInstance;
			}
        }
		#endregion
		#region Constructors and Factories
		internal static ProductAttachment NewProductAttachment()
		{
			return new ProductAttachment();
		}
		
		/// <summary>
		/// Builds the object from the current row of the reader; the caller owns the reader and its
		/// position.
		/// </summary>
		internal static ProductAttachment GetProductAttachment(NullableDataReader dr)
		{
			return new ProductAttachment(dr);
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductAttachment"/> class from being created.
		/// </summary>
		protected ProductAttachment()
		{
			/* Use factory methods and do not use direct creation. */
		}
		
		/// <summary>
		/// Prevents a default instance of the <see cref="ProductAttachment"/> class from being created.
		/// </summary>
		/// <param name="dr">The data reader.</param>
		protected ProductAttachment(NullableDataReader dr) : base(dr)
		{
			/* Use factory methods and do not use direct creation. */
		}		
        #endregion
	}
}
