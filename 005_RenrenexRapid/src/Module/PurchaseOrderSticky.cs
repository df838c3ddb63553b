namespace Renrenex.Rapid.Module {
	/// <summary>
	/// PurchaseOrderSticky
	/// </summary>
	[System.Serializable()]
	public class PurchaseOrderSticky : GenPurchaseOrderSticky {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static PurchaseOrderSticky securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static PurchaseOrderSticky SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new PurchaseOrderSticky();
                }
                return securityInstance;
            }
        }

        internal static PurchaseOrderSticky NewPurchaseOrderSticky() {
            return new PurchaseOrderSticky();
        }

        internal static PurchaseOrderSticky GetPurchaseOrderSticky(Base.NullableDataReader dr) {
            return new PurchaseOrderSticky(dr);
        }

        protected PurchaseOrderSticky() 
            : base() {
        }

        protected PurchaseOrderSticky(Base.NullableDataReader dr)
            : base(dr) {
        }

    }

}
