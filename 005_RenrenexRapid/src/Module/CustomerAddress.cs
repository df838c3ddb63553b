/*
 * Adds a shared permission-check instance, factory methods and a combined address property to the
 * generated customer-address base class. New objects come from NewCustomerAddress and database
 * rows from GetCustomerAddress. The Address property copies the eight address fields into one
 * AddressStruct and back again.
 */
using System;

using Csla;
using Csla.Data;
using Csla.Validation;

//----------------------------------------------------------------


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents one CustomerAddress object (generated base class, fake editable).
	/// </summary>
    [Serializable()]
	public class CustomerAddress : GenCustomerAddress
	{
		
		#region Properties
        /// <summary>
        /// Backing field for SecurityInstance, shared by all callers in the process.
        /// </summary>
        protected static CustomerAddress securityInstance;

        public static CustomerAddress SecurityInstance
        {
            // The instance is created on the first read and reused after that.
            // DeleteCustomerAddress calls CanDeleteObject on it before deleting. Building it runs
            // the base constructor, so it takes one temporary negative id from the shared counter.
            get
            {
                if (securityInstance == null)
                    securityInstance = new CustomerAddress();
                return securityInstance;
            }
        }

        #endregion //-- Properties --

        #region Factory Methods

        internal static CustomerAddress NewCustomerAddress()
        {
            return new CustomerAddress();
        }

        /// <summary>
        /// Reads only the reader's current row. The list's Fetch calls this once after each
        /// successful dr.Read.
        /// </summary>
        internal static CustomerAddress GetCustomerAddress(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            return new CustomerAddress(dr);
        }

        #endregion //-- Factory Methods --

        #region Constructor
        /// <summary>
        /// The constructors are protected, so code outside the class hierarchy creates objects
        /// through the two factory methods.
        /// </summary>
        protected CustomerAddress() { }
        protected CustomerAddress(Renrenex.Rapid.Base.NullableDataReader dr)
            : base(dr) { }
		#endregion //-- Constructor --

        #region Calculated Properties

        public Renrenex.Rapid.Base.AddressStruct Address
        {
            // Builds a new AddressStruct on every read from the current field values. Name is not
            // part of it.
            get
            {
                return new Renrenex.Rapid.Base.AddressStruct(Address1,
                    Address2,
                    City,
                    State,
                    Country,
                    PostalCode,
                    AddressRemarks,
                    AddressType
                );
            }
            set
            {
                // Each field is set through its property setter, so null strings become empty and
                // only fields whose values differ raise PropertyHasChanged.
                Address1 = value.Address1;
                Address2 = value.Address2;
                City = value.City;
                State = value.State;
                Country = value.Country;
                PostalCode = value.PostalCode;
                AddressRemarks = value.AddressRemarks;
                AddressType = value.AddressType;
            }
        }
		#endregion //Calculated Properties
		
	}	// End of CustomerAddress class
	
}	// End of namespace
