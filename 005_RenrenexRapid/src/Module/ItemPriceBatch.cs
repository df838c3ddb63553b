/*
 * Wraps a generated batch record type with a lazily created shared instance and two internal
 * factories. A new object comes from the empty constructor, while a loaded one hands the current
 * data reader to the base constructor.
 */
using System;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla.Validation;
using System.Reflection;
using System.Transactions;

namespace Renrenex.Rapid.Module
{
	#region ItemPriceBatch class

	[Serializable]
	public class ItemPriceBatch : GenItemPriceBatch
	{
        #region SecurityInstance

        protected static ItemPriceBatch securityInstance = null;

        /// <summary>
        /// Built on the first read and then returned for every later read, so all callers share one
        /// instance.
        /// </summary>
        public static ItemPriceBatch SecurityInstance
        {
		    get
			{
					if (securityInstance == null) 
					{
						securityInstance = new ItemPriceBatch();
					}
					return securityInstance;
			}
        }

        #endregion

        #region Factory methods

		internal static ItemPriceBatch NewItemPriceBatch()
		{
			return new ItemPriceBatch();
		}


	    /// <summary>
	    /// Each call makes one new object from the reader's current row position, passed through
	    /// unchanged.
	    /// </summary>
	    internal static ItemPriceBatch GetItemPriceBatch(NullableDataReader dr)
        {
            return new ItemPriceBatch(dr);
        }

		protected ItemPriceBatch()
        {

        }


	    protected ItemPriceBatch(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion
	}

	#endregion // ItemPriceBatch class

}
