namespace Renrenex.Rapid.Module {
	/// <summary>
	/// PurchaseOrderVersion
	/// </summary>
	[System.Serializable()]
	public class PurchaseOrderVersion : GenPurchaseOrderVersion, Renrenex.Rapid.Base.IVersionListObject {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static PurchaseOrderVersion securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static PurchaseOrderVersion SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new PurchaseOrderVersion();
                }
                return securityInstance;
            }
        }

        internal static PurchaseOrderVersion NewPurchaseOrderVersion() {
            return new PurchaseOrderVersion();
        }

        internal static PurchaseOrderVersion GetPurchaseOrderVersion(Base.NullableDataReader dr) {
            return new PurchaseOrderVersion(dr);
        }

        protected PurchaseOrderVersion()
            : base() {
        }

        protected PurchaseOrderVersion(Base.NullableDataReader dr)
            : base(dr) {
        }

        /// <summary>
        /// The version list identifies entries by the purchase order id, not by a separate version
        /// key.
        /// </summary>
        public int Id {
            get { return this.PurchaseOrderId; }
        }
    }

}
