/*
 * Defines the concrete list of vendor balances, with factories for an empty list or one filled
 * from a reader, and a link to its owning vendor.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class VendorBalanceList : GenVendorBalanceList
    {

        #region " Factory Methods "

        internal static VendorBalanceList NewVendorBalanceList()
        {
			return new VendorBalanceList();
        }

        internal static VendorBalanceList GetVendorBalanceList(NullableDataReader dr)
        {
            VendorBalanceList child = new VendorBalanceList();
            child.Fetch(dr);
            return child;
        }

		public VendorBalanceList()
		{

		}

        /// <summary>
        /// The parent link is left out of serialization and undo, so after crossing the data portal
        /// it is null until set again.
        /// </summary>
        [NonSerialized]
		[NotUndoable]
        private Vendor _ParentVendor;

        public Vendor ParentVendor
        {
            get
            {
                return _ParentVendor;
            }
            internal set
            {
                _ParentVendor = value;
            }
        }




        #endregion

    }//end
}//end
