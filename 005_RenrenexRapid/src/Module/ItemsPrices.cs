using System;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated <see cref="ItemsPrices"/> business object.
	/// </summary>
	/// <remarks>
	/// The items of the <see cref="ItemsPricesList"/> collection.
	/// </remarks>
	[Serializable]
	public class ItemsPrices : GenItemsPrices
    {
        protected ItemsPrices() { /* Prevent direct creation */ }

        static public ItemsPrices SecurityInstance
        {
            get 
            {
                // The instance is created lazily without a lock, so two threads could each build
                // one the first time.
                if (securityInstance == null)
                {
                    securityInstance = new ItemsPrices();
                }
                return securityInstance;
            }
        }

        protected static ItemsPrices securityInstance;
		
		#region Common Factory Methods
		
		/// <summary>
		/// Factory method. Creates a new <see cref="ItemsPrices"/> object.
		/// </summary>
		/// <returns>A reference to the created <see cref="ItemsPrices"/> object.</returns>
		internal static ItemsPrices NewItemsPrices()
		{
			return new ItemsPrices();
		}

        /// <summary>
        /// Factory method. Loads a <see cref="ItemsPrices"/> object from the given SafeDataReader.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="ItemsPrices"/> object.</returns>
        internal static ItemsPrices GetItemsPrices(NullableDataReader dr)
        {
            return new ItemsPrices(dr);
        }

        protected ItemsPrices(NullableDataReader dr) : base(dr) { }

		#endregion
    }
}
