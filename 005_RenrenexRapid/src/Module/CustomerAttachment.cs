/*
 * CustomerAttachment is the concrete customer attachment type built on GenCustomerAttachment. It
 * adds factory methods and a shared SecurityInstance for permission checks.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	[Serializable]
	public class CustomerAttachment : GenCustomerAttachment {
		
		protected static CustomerAttachment securityInstance = null;
		/// <summary>
		/// Created lazily on first read and then reused. Callers such as
		/// GenCustomerAttachment.DeleteCustomerAttachment use it only to ask the Can… permission
		/// methods.
		/// </summary>
		public new static CustomerAttachment SecurityInstance {
			get {
				if (securityInstance == null) securityInstance = new CustomerAttachment();
				return securityInstance;
			}
		}
    #region Factory Methods

    internal static CustomerAttachment NewCustomerAttachment() {
      return new CustomerAttachment();
    }

    /// <summary>
    /// Expects the reader to be positioned on a row; the base constructor reads that row through
    /// Fetch.
    /// </summary>
    internal static CustomerAttachment GetCustomerAttachment(NullableDataReader dr) {
    return new CustomerAttachment(dr);
    }

    #endregion
  
    #region Constructor

    protected CustomerAttachment() { /* require use of factory method */ }
    protected CustomerAttachment(NullableDataReader dr) : base(dr) { }

    #endregion

		

    #region Extended Properties

    #endregion
	}
}
