/*
 * Holds a read-only snapshot of one customer row for cached lists and display. The internal
 * constructor fills it column by column from a NullableDataReader. Identity rests only on the
 * customer id: GetIdValue, GetHashCode and both Equals overloads use it, so two snapshots with the
 * same id compare equal whatever their other fields hold. Through IDisplayObject the object gives
 * its name and id to generic display code. The pricing scheme name is not stored; it is looked up
 * from a shared cache manager on each read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Marked serializable because CSLA business objects must be serializable to be cloned or moved
	/// through the data portal.
	/// </summary>
	[Serializable()]
	public class CustomerListCacheObject: Csla.ReadOnlyBase<CustomerListCacheObject>, IDisplayObject
    {

		#region Embedded Business Rules

		#endregion

		#region Variable and constants

		/// <summary>
		/// Fields start at zero, false or the empty string. An object made by the parameterless
		/// constructor therefore returns empty strings rather than null, unless a setter later
		/// stores null.
		/// </summary>
		protected int _CustomerId = 0;

		protected string _Name = string.Empty;

		protected string _ContactName = string.Empty;

		protected string _Phone = string.Empty;

		protected string _Email = string.Empty;

		protected string _Website = string.Empty;

		protected string _Address1 = string.Empty;

		protected string _Address2 = string.Empty;

		protected string _City = string.Empty;

		protected string _State = string.Empty;

		protected string _PostalCode = string.Empty;

		protected string _Country = string.Empty;

		/// <summary>
		/// These three ids have no initializer and are nullable, so they start as null rather than
		/// zero.
		/// </summary>
		protected int? _DefaultPricingSchemeId;

		protected int? _DefaultOrderTaxCodeId;

		protected int? _DefaultPaymentTermsId;

		protected decimal _Discount = 0;

		protected bool _IsActive = false;

		protected string _Custom1 = string.Empty;

		protected string _Custom2 = string.Empty;

		protected string _Custom3 = string.Empty;

		protected string _Custom4 = string.Empty;

		protected string _Custom5 = string.Empty;

		protected string _Custom6 = string.Empty;

		protected string _Custom7 = string.Empty;

		protected string _Custom8 = string.Empty;

		protected string _Custom9 = string.Empty;

		protected string _Custom10 = string.Empty;

		#endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its initial value; rows from the database go through the reader
        /// constructor instead.
        /// </summary>
        public CustomerListCacheObject()
        {
        }

		#endregion

        #region Factory Methods

        /// <summary>
        /// Copies the reader's current row into the fields. It never calls Read, so the caller must
        /// position the reader on a row first.
        /// </summary>
        internal CustomerListCacheObject(NullableDataReader dr)
        {
 			_CustomerId = dr.GetInt32("CustomerId");
			_Name = dr.GetString("Name");
			_ContactName = dr.GetString("ContactName");
			_Phone = dr.GetString("Phone");
			_Email = dr.GetString("Email");
			_Website = dr.GetString("Website");
			_Address1 = dr.GetString("Address1");
			_Address2 = dr.GetString("Address2");
			_City = dr.GetString("City");
			_State = dr.GetString("State");
			_PostalCode = dr.GetString("PostalCode");
			_Country = dr.GetString("Country");
			// The default ids use the nullable getter and int? fields, which keeps a database null
			// distinct from an id of zero.
			_DefaultPricingSchemeId = dr.GetNullableInt32("DefaultPricingSchemeId");
			_DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
			_DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
			_Discount = dr.GetDecimal("Discount");
			_IsActive = dr.GetBoolean("IsActive");
			_Custom1 = dr.GetString("Custom1");
			_Custom2 = dr.GetString("Custom2");
			_Custom3 = dr.GetString("Custom3");
			_Custom4 = dr.GetString("Custom4");
			_Custom5 = dr.GetString("Custom5");
			_Custom6 = dr.GetString("Custom6");
			_Custom7 = dr.GetString("Custom7");
			_Custom8 = dr.GetString("Custom8");
			_Custom9 = dr.GetString("Custom9");
			_Custom10 = dr.GetString("Custom10");

		}

		#endregion

        #region Properties     

		public int CustomerId
        {
 			get { return _CustomerId; }
			set
			{
 				_CustomerId = value;
			}
		}

		public string Name
        {
 			get { return _Name; }
			set
			{
 				_Name = value;
			}
		}

		public string ContactName
        {
 			get { return _ContactName; }
			set
			{
 				_ContactName = value;
			}
		}

		public string Phone
        {
 			get { return _Phone; }
			set
			{
 				_Phone = value;
			}
		}

		public string Email
        {
 			get { return _Email; }
			set
			{
 				_Email = value;
			}
		}

		public string Website
        {
 			get { return _Website; }
			set
			{
 				_Website = value;
			}
		}

		public string Address1
        {
 			get { return _Address1; }
			set
			{
 				_Address1 = value;
			}
		}

		public string Address2
        {
 			get { return _Address2; }
			set
			{
 				_Address2 = value;
			}
		}

		public string City
        {
 			get { return _City; }
			set
			{
 				_City = value;
			}
		}

		public string State
        {
 			get { return _State; }
			set
			{
 				_State = value;
			}
		}

		public string PostalCode
        {
 			get { return _PostalCode; }
			set
			{
 				_PostalCode = value;
			}
		}

		public string Country
        {
 			get { return _Country; }
			set
			{
 				_Country = value;
			}
		}

		public int? DefaultPricingSchemeId
        {
 			get { return _DefaultPricingSchemeId; }
			set
			{
 				_DefaultPricingSchemeId = value;
			}
		}

		public int? DefaultOrderTaxCodeId
        {
 			get { return _DefaultOrderTaxCodeId; }
			set
			{
 				_DefaultOrderTaxCodeId = value;
			}
		}

		public int? DefaultPaymentTermsId
        {
 			get { return _DefaultPaymentTermsId; }
			set
			{
 				_DefaultPaymentTermsId = value;
			}
		}

		public decimal Discount
        {
 			get { return _Discount; }
			set
			{
 				_Discount = value;
			}
		}

		public bool IsActive
        {
 			get { return _IsActive; }
			set
			{
 				_IsActive = value;
			}
		}

		public string Custom1
        {
 			get { return _Custom1; }
			set
			{
 				_Custom1 = value;
			}
		}

		public string Custom2
        {
 			get { return _Custom2; }
			set
			{
 				_Custom2 = value;
			}
		}

		public string Custom3
        {
 			get { return _Custom3; }
			set
			{
 				_Custom3 = value;
			}
		}

		public string Custom4
        {
 			get { return _Custom4; }
			set
			{
 				_Custom4 = value;
			}
		}

		public string Custom5
        {
 			get { return _Custom5; }
			set
			{
 				_Custom5 = value;
			}
		}

		public string Custom6
        {
 			get { return _Custom6; }
			set
			{
 				_Custom6 = value;
			}
		}

		public string Custom7
        {
 			get { return _Custom7; }
			set
			{
 				_Custom7 = value;
			}
		}

		public string Custom8
        {
 			get { return _Custom8; }
			set
			{
 				_Custom8 = value;
			}
		}

		public string Custom9
        {
 			get { return _Custom9; }
			set
			{
 				_Custom9 = value;
			}
		}

		public string Custom10
        {
 			get { return _Custom10; }
			set
			{
 				_Custom10 = value;
			}
		}

		#endregion
        
        #region Business Methods

		/// <summary>
		/// CSLA uses this value for object identity, so identity here is the customer id rather
		/// than any per-instance counter.
		/// </summary>
		protected override object GetIdValue()
		{
			return _CustomerId;
		}

        /// <summary>
        /// The hash is the customer id itself, which matches Equals. Changing CustomerId through
        /// its setter while the object sits in a hash-based collection leaves it filed under the
        /// old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _CustomerId;
        }

        /// <summary>
        /// Returns false for null or for any object that is not a CustomerListCacheObject.
        /// Otherwise only the ids are compared, so id 7 named A equals id 7 named B.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            CustomerListCacheObject p = obj as CustomerListCacheObject;
            // Casting to object makes this a reference null test that no overloaded == operator
            // can change.
            if ((object)p == null)
            {
                return false;
            }

            return (_CustomerId == p._CustomerId);
        }
        /// <summary>
        /// Typed overload with the same rule, which avoids the as-cast when the argument is already
        /// this type.
        /// </summary>
        public bool Equals(CustomerListCacheObject p)
        {
            if ((object)p == null)
            {
                return false;
            }
            return (_CustomerId == p._CustomerId);
        }
        

		#endregion


        #region IDisplayObject Members

        /// <summary>
        /// Explicit implementation, so display code that works through IDisplayObject gets the same
        /// Name as the public property.
        /// </summary>
        string IDisplayObject.Name
        {
            get { return this.Name; }
        }
        /// <summary>
        /// Returns the name, so list controls show the customer name. For an object built without a
        /// row this is the empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Exposes CustomerId as the generic display id.
        /// </summary>
        int IDisplayObject.IdObject
        {
            get { return CustomerId; }
        }

        #endregion


        /// <summary>
        /// Each read asks the shared pricing scheme cache for the name of DefaultPricingSchemeId,
        /// and passes the id even when it is null.
        /// </summary>
        public string DefaultPricingSchemeName
        {
            get { return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(DefaultPricingSchemeId); }
        }
    }
}
