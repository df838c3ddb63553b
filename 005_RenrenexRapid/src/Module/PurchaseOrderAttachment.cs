/*
 * Adds a shared instance and internal factory methods to the generated attachment class. New
 * attachments come from the parameterless constructor, and loaded ones come from a
 * NullableDataReader row, whose reading is left to the base constructor.
 */
using System;

using Csla;
using Csla.Validation;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class PurchaseOrderAttachment : GenPurchaseOrderAttachment
	{
        #region SecurityInstance
        /// <summary>
        /// Created on the first read of SecurityInstance and then handed to every caller.
        /// </summary>
        protected static PurchaseOrderAttachment securityInstance;
        public static PurchaseOrderAttachment SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new PurchaseOrderAttachment();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory methods

        internal static PurchaseOrderAttachment NewPurchaseOrderAttachment()
        {
            return new PurchaseOrderAttachment();
        }

        internal static PurchaseOrderAttachment GetPurchaseOrderAttachment(NullableDataReader dr)
        {
            return new PurchaseOrderAttachment(dr);
        }

        protected PurchaseOrderAttachment(){}

        protected PurchaseOrderAttachment(NullableDataReader dr) : base(dr){}

        #endregion

    }
}
