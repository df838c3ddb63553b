using System;
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Text;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Cached version of Receiving address (<see cref="ReceivingAddressCacheObject"/>) Read Only List. This is a generated <see cref="ReceivingAddressCacheObject"/> class. 
	/// This class is ReadOnlyBase.
	/// </summary>
    [Serializable()]
    public class ReceivingAddressCacheObject : Csla.ReadOnlyBase<ReceivingAddressCacheObject>, IDisplayObject
	{		    
		#region Variables

        /// <summary>
        /// The string fields start empty, so a cache object made with the default constructor never
        /// holds null strings.
        /// </summary>
        protected int _ReceivingAddressId;
        protected string _Name = string.Empty;
        protected string _Address1 = string.Empty;
        protected string _Address2 = string.Empty;
        protected string _City = string.Empty;
        protected string _State = string.Empty;
        protected string _Country = string.Empty;
        protected string _PostalCode = string.Empty;
        protected string _AddressRemarks = string.Empty;
        protected int? _AddressType;

		public int ReceivingAddressId
		{
			get { return  _ReceivingAddressId; }
			set { _ReceivingAddressId = value; }
		}
		
		public string Name
		{
			get { return  _Name; }
			set { _Name = value; }
		}
		
		public string Address1
		{
			get { return  _Address1; }
			set { _Address1 = value; }
		}
		
		public string Address2
		{
			get { return  _Address2; }
			set { _Address2 = value; }
		}
		
		public string City
		{
			get { return  _City; }
			set { _City = value; }
		}
		
		public string State
		{
			get { return  _State; }
			set { _State = value; }
		}
		
		public string Country
		{
			get { return  _Country; }
			set { _Country = value; }
		}
		
		public string PostalCode
		{
			get { return  _PostalCode; }
			set { _PostalCode = value; }
		}
		
		public string AddressRemarks
		{
			get { return  _AddressRemarks; }
			set { _AddressRemarks = value; }
		}
		
		public int? AddressType
		{
			get { return  _AddressType; }
			set { _AddressType = value; }
		}
		

        #endregion

		#region Business Properties and Methods

        /// <summary>
        /// Required for ReadOnlyBase-derived objects no matter what the numeric type of the 
        /// Id value.
        /// </summary>
        /// <returns>int used to identify objects of the same type</returns>
        protected override object GetIdValue()
        {
            // Identity is the address id alone, so two copies of the same address count as equal
            // whatever their other field values.
            return _ReceivingAddressId;
        }

        #endregion
		#region Identity
		

		/// <summary>
		/// A standard implementation of GetHashCode since we've overridden Equals.
		/// </summary>
		/// <returns>An int representing the unique identity of this object.</returns>
		public override int GetHashCode()
		{
			// The hash is the id itself, matching Equals.
			return _ReceivingAddressId;
		}
		
		/// <summary>
		/// This is used when comparing the object to other objects of the same type.
		/// <para>Generally speaking this shouldn't be overriden since it's best done manually using the ID values,
		/// but I am including this code in case you really need to override this.</para>
		/// </summary>
		/// <param name="obj">The object to compare to this</param>
		/// <returns>A value indicating if these are the same object type with the same value.</returns>
		public override bool Equals(object obj)
		{
			// An object of a different type is never equal to this one.
			if (obj == null)
			{
				return false;
			}
			bool temp = obj is ReceivingAddressCacheObject;
			if (temp == false)
			{
				return false;
			}

			ReceivingAddressCacheObject p = (ReceivingAddressCacheObject)obj;
			return (_ReceivingAddressId == p._ReceivingAddressId);
		}
		

		/// <summary>
		/// A type-safe equals. This method is used exclusively by the type safe equals operator
		/// </summary>
		/// <param name="p">The object to be evaluated</param>
		/// <returns>True if the objects have the same type and ID</returns>
		public bool Equals(ReceivingAddressCacheObject p)
		{
			if (p == null) { return false; }
			return (this._ReceivingAddressId == p._ReceivingAddressId);
		}
		#endregion


        /// <summary>
        /// Ensuring perfect serialization on dependant assemblies is not possible
        /// for certain bindings, when compiled in non-strongly named assemblies.
        /// Defining the constructors avoids that problem.
        /// </summary>
        public ReceivingAddressCacheObject()
		{
		}
        /// <summary>
        /// Builds a cache entry from a saved address so the cache can be updated after an insert
        /// without going back to the database.
        /// </summary>
        public static ReceivingAddressCacheObject GetReceivingAddressCacheObject(ReceivingAddress o)
        {
            return new ReceivingAddressCacheObject
            {
                _ReceivingAddressId = o.ReceivingAddressId,
                 _Name = o.Name,
                 _Address1 = o.Address1,
                 _Address2 = o.Address2,
                 _City = o.City,
                 _State = o.State,
                 _Country = o.Country,
                 _PostalCode = o.PostalCode,
                 _AddressRemarks = o.AddressRemarks,
                 _AddressType = o.AddressType
            };
        }
		#region Constructors
		
		internal ReceivingAddressCacheObject(NullableDataReader dr)
		{
			// String columns come from NullableDataReader, which presumably turns a database null
			// into an empty string rather than null; only AddressType stays nullable.
			_ReceivingAddressId = (int)dr.GetInt32("ReceivingAddressId");
			_Name = dr.GetString("Name");
			_Address1 = dr.GetString("Address1");
			_Address2 = dr.GetString("Address2");
			_City = dr.GetString("City");
			_State = dr.GetString("State");
			_Country = dr.GetString("Country");
			_PostalCode = dr.GetString("PostalCode");
			_AddressRemarks = dr.GetString("AddressRemarks");
			_AddressType = dr.GetNullableInt32("AddressType");
		}

		#endregion

		#region rapidlib interfaces
        string IDisplayObject.Name
        {
            get
            {
                return this.Name;
            }
        }
        /// <summary>
        /// Binding displays the name, which can be an empty string.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        int IDisplayObject.IdObject 
        {
            get { return this.ReceivingAddressId; }
        }
        #endregion
    }

}
