using System;

using Csla;
using Csla.Data;
using Csla.Validation;

using log4net;
using Renrenex.Rapid.Base;

//----------------------------------------------------------------

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents one CustomerAddressList object (generated base class, editable).
	/// </summary>
    [Serializable()]
	public class CustomerAddressList : GenCustomerAddressList
	{
		#region properties

        /// <summary>
        /// The parent is not serialized and not included in undo, so it is null after
        /// deserialization until it is set again.
        /// </summary>
        [NonSerialized()]
        [NotUndoable()]
        private Customer _ParentCustomer;

        #endregion

        #region Factory Methlds
        /// <summary>
        /// Returns a new <see cref="CustomerAddressList" /> object.
        /// </summary>
        internal static CustomerAddressList NewCustomerAddressList()
        {
            return new CustomerAddressList();
        }


        /// <summary>
        /// Returns an <see cref="CustomerAddressList"/> object, loaded with 
        /// information for all rows in the <see cref="CustomerAddress"/> table,
        /// filtered by the <see param="filterCombo"/> MsSql data reader recordset passed to it.
        /// </summary>
        /// <returns>An <see cref="CustomerAddressList"/> object, filled with data.</returns>
        /// <remarks>
        /// This method creats a new instance of the <see cref="CustomerAddressList"/> class which is filled with data.
        /// </remarks>
        internal static CustomerAddressList GetCustomerAddressList(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            // Fetch reads from the reader until the end, so the caller must position it on the
            // address result set before this call.
            CustomerAddressList result = new CustomerAddressList();
            result.Fetch(dr);
            return result;
        }

        #endregion

		#region "Calculated Properties"
		
        public Customer ParentCustomer
        {
            get
            {
                return _ParentCustomer;
            }
            // Only code in this assembly can set the parent, which is normally the owning
            // Customer.
            internal set
            {
                _ParentCustomer = value;
            }
        }
        #endregion


		//----------------------------------------------------------------
	}
	
}
