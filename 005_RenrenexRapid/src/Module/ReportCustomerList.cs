using System;
using System.Data;
using log4net;
using System.Reflection;
using Csla;
using Csla.Data;
using System.Collections.Generic;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This is a generated base class of <see cref="ReportCustomerList"/> business object.
	/// </summary>
	/// <remarks>
	/// This class is an implementation of <see cref="Renrenex.Rapid.Library">Renrenex.Rapid.Library</see>.
	///<br />
	/// This class is must be inherited by your business object.
	/// </remarks>
	[Serializable]
	public class GenReportCustomerList : RenrenexBusinessBase<ReportCustomerList>, IRenrenexBusinessBase
	{
#region Attributes

		/// <summary>
        /// Gets or sets the Name.
		/// </summary>
		/// <value>The Name.</value>
		public virtual string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		/// <summary>
        /// Gets or sets the Remarks.
		/// </summary>
		/// <value>The Remarks.</value>
		public virtual string Remarks
		{
			get
			{
				return _Remarks;
			}
			set
			{
				_Remarks = value;
			}
		}

		/// <summary>
        /// Gets or sets the Discount.
		/// </summary>
		/// <value>The Discount.</value>
		public virtual decimal Discount
		{
			get
			{
				return _Discount;
			}
			set
			{
				_Discount = value;
			}
		}

        public virtual string StrDiscount
        {
            get
            {
                // This is a read-only display form of Discount; the formatting is done by
                // StringUtil.GetPercentageFigure.
                return StringUtil.GetPercentageFigure(_Discount);
            }
        }

		/// <summary>
        /// Gets or sets the Default Pricing Scheme.
		/// </summary>
		/// <value>The DefaultPricingScheme.</value>
        protected virtual int? DefaultPricingSchemeId
		{
			get
			{
				return _DefaultPricingSchemeId;
			}
			set
			{
				_DefaultPricingSchemeId = value;
			}
		}

		/// <summary>
        /// Gets or sets the Default Payment Terms.
		/// </summary>
		/// <value>The DefaultPaymentTerms.</value>
        protected virtual int? DefaultPaymentTermsId
		{
			get
			{
				return _DefaultPaymentTermsId;
			}
			set
			{
				_DefaultPaymentTermsId = value;
			}
		}

		/// <summary>
        /// Gets or sets the Default Tax Group.
		/// </summary>
		/// <value>The DefaultOrderTaxCode.</value>
        protected virtual int? DefaultOrderTaxCodeId
		{
			get
			{
				return _DefaultOrderTaxCodeId;
			}
			set
			{
				_DefaultOrderTaxCodeId = value;
			}
		}

		/// <summary>
        /// Gets or sets the ContactName.
		/// </summary>
		/// <value>The ContactName.</value>
		public virtual string ContactName
		{
			get
			{
				return _ContactName;
			}
			set
			{
				_ContactName = value;
			}
		}

		/// <summary>
        /// Gets or sets the Phone.
		/// </summary>
		/// <value>The Phone.</value>
		public virtual string Phone
		{
			get
			{
				return _Phone;
			}
			set
			{
				_Phone = value;
			}
		}

		/// <summary>
        /// Gets or sets the Fax.
		/// </summary>
		/// <value>The Fax.</value>
		public virtual string Fax
		{
			get
			{
				return _Fax;
			}
			set
			{
				_Fax = value;
			}
		}

		/// <summary>
        /// Gets or sets the Email.
		/// </summary>
		/// <value>The Email.</value>
		public virtual string Email
		{
			get
			{
				return _Email;
			}
			set
			{
				_Email = value;
			}
		}

		/// <summary>
        /// Gets or sets the Website.
		/// </summary>
		/// <value>The Website.</value>
		public virtual string Website
		{
			get
			{
				return _Website;
			}
			set
			{
				_Website = value;
			}
		}

		/// <summary>
        /// Gets or sets the Address1.
		/// </summary>
		/// <value>The Address1.</value>
		public virtual string Address1
		{
			get
			{
				return _Address1;
			}
			set
			{
				_Address1 = value;
			}
		}

		/// <summary>
        /// Gets or sets the Address2.
		/// </summary>
		/// <value>The Address2.</value>
		public virtual string Address2
		{
			get
			{
				return _Address2;
			}
			set
			{
				_Address2 = value;
			}
		}

		/// <summary>
        /// Gets or sets the City.
		/// </summary>
		/// <value>The City.</value>
		public virtual string City
		{
			get
			{
				return _City;
			}
			set
			{
				_City = value;
			}
		}

		/// <summary>
        /// Gets or sets the State/Province.
		/// </summary>
		/// <value>The State.</value>
		public virtual string State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
			}
		}

		/// <summary>
        /// Gets or sets the Country.
		/// </summary>
		/// <value>The Country.</value>
		public virtual string Country
		{
			get
			{
				return _Country;
			}
			set
			{
				_Country = value;
			}
		}

		/// <summary>
        /// Gets or sets the PostalCode.
		/// </summary>
		/// <value>The PostalCode.</value>
		public virtual string PostalCode
		{
			get
			{
				return _PostalCode;
			}
			set
			{
				_PostalCode = value;
			}
		}

		/// <summary>
        /// Gets or sets the AddressRemarks.
		/// </summary>
		/// <value>The AddressRemarks.</value>
		public virtual string AddressRemarks
		{
			get
			{
				return _AddressRemarks;
			}
			set
			{
				_AddressRemarks = value;
			}
		}

		/// <summary>
        /// Gets or sets the AddressType.
		/// </summary>
		/// <value>The AddressType.</value>
        protected virtual int? AddressType
		{
			get
			{
				return _AddressType;
			}
			set
			{
				_AddressType = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingAddress1.
		/// </summary>
		/// <value>The BillingAddress1.</value>
		public virtual string BillingAddress1
		{
			get
			{
				return _BillingAddress1;
			}
			set
			{
				_BillingAddress1 = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingAddress2.
		/// </summary>
		/// <value>The BillingAddress2.</value>
		public virtual string BillingAddress2
		{
			get
			{
				return _BillingAddress2;
			}
			set
			{
				_BillingAddress2 = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingCity.
		/// </summary>
		/// <value>The BillingCity.</value>
		public virtual string BillingCity
		{
			get
			{
				return _BillingCity;
			}
			set
			{
				_BillingCity = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingState.
		/// </summary>
		/// <value>The BillingState.</value>
		public virtual string BillingState
		{
			get
			{
				return _BillingState;
			}
			set
			{
				_BillingState = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingCountry.
		/// </summary>
		/// <value>The BillingCountry.</value>
		public virtual string BillingCountry
		{
			get
			{
				return _BillingCountry;
			}
			set
			{
				_BillingCountry = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingPostalCode.
		/// </summary>
		/// <value>The BillingPostalCode.</value>
		public virtual string BillingPostalCode
		{
			get
			{
				return _BillingPostalCode;
			}
			set
			{
				_BillingPostalCode = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingAddressRemarks.
		/// </summary>
		/// <value>The BillingAddressRemarks.</value>
		public virtual string BillingAddressRemarks
		{
			get
			{
				return _BillingAddressRemarks;
			}
			set
			{
				_BillingAddressRemarks = value;
			}
		}

		/// <summary>
        /// Gets or sets the BillingAddressType.
		/// </summary>
		/// <value>The BillingAddressType.</value>
        protected virtual int? BillingAddressType
		{
			get
			{
				return _BillingAddressType;
			}
			set
			{
				_BillingAddressType = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingAddress1.
		/// </summary>
		/// <value>The ShippingAddress1.</value>
		public virtual string ShippingAddress1
		{
			get
			{
				return _ShippingAddress1;
			}
			set
			{
				_ShippingAddress1 = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingAddress2.
		/// </summary>
		/// <value>The ShippingAddress2.</value>
		public virtual string ShippingAddress2
		{
			get
			{
				return _ShippingAddress2;
			}
			set
			{
				_ShippingAddress2 = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingCity.
		/// </summary>
		/// <value>The ShippingCity.</value>
		public virtual string ShippingCity
		{
			get
			{
				return _ShippingCity;
			}
			set
			{
				_ShippingCity = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingState.
		/// </summary>
		/// <value>The ShippingState.</value>
		public virtual string ShippingState
		{
			get
			{
				return _ShippingState;
			}
			set
			{
				_ShippingState = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingCountry.
		/// </summary>
		/// <value>The ShippingCountry.</value>
		public virtual string ShippingCountry
		{
			get
			{
				return _ShippingCountry;
			}
			set
			{
				_ShippingCountry = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingPostalCode.
		/// </summary>
		/// <value>The ShippingPostalCode.</value>
		public virtual string ShippingPostalCode
		{
			get
			{
				return _ShippingPostalCode;
			}
			set
			{
				_ShippingPostalCode = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingAddressRemarks.
		/// </summary>
		/// <value>The ShippingAddressRemarks.</value>
		public virtual string ShippingAddressRemarks
		{
			get
			{
				return _ShippingAddressRemarks;
			}
			set
			{
				_ShippingAddressRemarks = value;
			}
		}

		/// <summary>
        /// Gets or sets the ShippingAddressType.
		/// </summary>
		/// <value>The ShippingAddressType.</value>
        protected virtual int? ShippingAddressType
		{
			get
			{
				return _ShippingAddressType;
			}
			set
			{
				_ShippingAddressType = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom1.
		/// </summary>
		/// <value>The CustomerCustom1.</value>
		public virtual string CustomerCustom1
		{
			get
			{
				return _CustomerCustom1;
			}
			set
			{
				_CustomerCustom1 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom2.
		/// </summary>
		/// <value>The CustomerCustom2.</value>
		public virtual string CustomerCustom2
		{
			get
			{
				return _CustomerCustom2;
			}
			set
			{
				_CustomerCustom2 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom3.
		/// </summary>
		/// <value>The CustomerCustom3.</value>
		public virtual string CustomerCustom3
		{
			get
			{
				return _CustomerCustom3;
			}
			set
			{
				_CustomerCustom3 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom4.
		/// </summary>
		/// <value>The CustomerCustom4.</value>
		public virtual string CustomerCustom4
		{
			get
			{
				return _CustomerCustom4;
			}
			set
			{
				_CustomerCustom4 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom5.
		/// </summary>
		/// <value>The CustomerCustom5.</value>
		public virtual string CustomerCustom5
		{
			get
			{
				return _CustomerCustom5;
			}
			set
			{
				_CustomerCustom5 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom6.
		/// </summary>
		/// <value>The CustomerCustom6.</value>
		public virtual string CustomerCustom6
		{
			get
			{
				return _CustomerCustom6;
			}
			set
			{
				_CustomerCustom6 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom7.
		/// </summary>
		/// <value>The CustomerCustom7.</value>
		public virtual string CustomerCustom7
		{
			get
			{
				return _CustomerCustom7;
			}
			set
			{
				_CustomerCustom7 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom8.
		/// </summary>
		/// <value>The CustomerCustom8.</value>
		public virtual string CustomerCustom8
		{
			get
			{
				return _CustomerCustom8;
			}
			set
			{
				_CustomerCustom8 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom9.
		/// </summary>
		/// <value>The CustomerCustom9.</value>
		public virtual string CustomerCustom9
		{
			get
			{
				return _CustomerCustom9;
			}
			set
			{
				_CustomerCustom9 = value;
			}
		}

		/// <summary>
        /// Gets or sets the CustomerCustom10.
		/// </summary>
		/// <value>The CustomerCustom10.</value>
		public virtual string CustomerCustom10
		{
			get
			{
				return _CustomerCustom10;
			}
			set
			{
				_CustomerCustom10 = value;
			}
		}

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
            // The broken rules are copied into a new list, so changes a caller makes to the
            // returned list do not affect the object's own rule state.
            foreach (Csla.Validation.BrokenRule aBrokenRule in this.BrokenRulesCollection)
            {
                fullBrokenRules.Add(aBrokenRule);
            }
            return fullBrokenRules;
        }

        #endregion

        #region Attributes

        /// <summary>
        /// The base class always returns null, meaning no default foreign currency; subclasses can
        /// override this to supply one.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }

        /// <summary>
        /// Strings start as empty rather than null. Readers of these properties then see
        /// string.Empty until the object is loaded or set.
        /// </summary>
        protected string _Name = string.Empty;
        protected string _Remarks = string.Empty;
        protected decimal _Discount;
       	protected int? _DefaultPricingSchemeId = null;
       	protected int? _DefaultPaymentTermsId = null;
       	protected int? _DefaultOrderTaxCodeId = null;
        protected string _ContactName = string.Empty;
        protected string _Phone = string.Empty;
        protected string _Fax = string.Empty;
        protected string _Email = string.Empty;
        protected string _Website = string.Empty;
        protected string _Address1 = string.Empty;
        protected string _Address2 = string.Empty;
        protected string _City = string.Empty;
        protected string _State = string.Empty;
        protected string _Country = string.Empty;
        protected string _PostalCode = string.Empty;
        protected string _AddressRemarks = string.Empty;
       	protected int? _AddressType = null;
        protected string _BillingAddress1 = string.Empty;
        protected string _BillingAddress2 = string.Empty;
        protected string _BillingCity = string.Empty;
        protected string _BillingState = string.Empty;
        protected string _BillingCountry = string.Empty;
        protected string _BillingPostalCode = string.Empty;
        protected string _BillingAddressRemarks = string.Empty;
       	protected int? _BillingAddressType = null;
        protected string _ShippingAddress1 = string.Empty;
        protected string _ShippingAddress2 = string.Empty;
        protected string _ShippingCity = string.Empty;
        protected string _ShippingState = string.Empty;
        protected string _ShippingCountry = string.Empty;
        protected string _ShippingPostalCode = string.Empty;
        protected string _ShippingAddressRemarks = string.Empty;
       	protected int? _ShippingAddressType = null;
        protected string _CustomerCustom1 = string.Empty;
        protected string _CustomerCustom2 = string.Empty;
        protected string _CustomerCustom3 = string.Empty;
        protected string _CustomerCustom4 = string.Empty;
        protected string _CustomerCustom5 = string.Empty;
        protected string _CustomerCustom6 = string.Empty;
        protected string _CustomerCustom7 = string.Empty;
        protected string _CustomerCustom8 = string.Empty;
        protected string _CustomerCustom9 = string.Empty;
        protected string _CustomerCustom10 = string.Empty;
		
		/// <summary>
		/// The logger is static and marked NonSerialized, so it is never part of a serialized
		/// instance and is shared by all rows of this type.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCustomerList));
		
		#endregion

		#region id

        /// <summary>
        /// This id is never loaded from the data reader; it is assigned only by SetNewId.
        /// </summary>
        private int _myId;

		#endregion

        #region Business Rules

        /// <summary>
        /// Add your business rules to this method
        /// </summary>
        protected override void AddBusinessRules()
        {
			// Name may not be empty. The field starts as string.Empty, so every new instance is
			// invalid until a name is set.
			ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            // Discount must fit a precision of 5 digits with 2 of them after the point. For
            // example, 123.45 satisfies this, while 1234.5 and 12.345 do not.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                    new CommonValidationRules.DecimalPrecisionArgs("Discount", 5, 2));
            // Subclasses add their own rules here, after the Name and Discount rules have been
            // registered.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        { }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Use carefully as the root object of this object graph must call SaveChanges. Otherwise this object is lost.
        /// Use this method if your object is not the root object
        /// so that SaveChanges is called by another object graph.
        /// </summary>
        public bool NoNeedForSaving()
        {
            // This call is meant to throw, because only a root object supports this. If it throws,
            // the return statement below is never reached.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }


        /// <summary>
        /// Initializes a new <see cref="ReportCustomerList"/> child object.
        /// </summary>
        protected GenReportCustomerList()
		{
			// The id must be set before anything else, because GetIdValue is read during rule
			// checking and child bookkeeping.
			SetNewId();
			// Every instance made through these constructors is a CSLA child object. It has no
			// save path of its own and relies on a root object in the graph.
			MarkAsChild();
			// Subclass defaults are applied before Fetch in the reader constructor, so values read
			// from the reader overwrite them.
			SetStaticDefaultValues();
			// Runs the rules now so that a fresh object with an empty Name reports a broken rule
			// straight away.
			ValidationRules.CheckRules();
		}

		/// <summary>
        /// Initializes a <see cref="ReportCustomerList"/> child object loaded from the given <see cref="NullableDataReader"/>.
		/// </summary>
        /// <param name="dr">The NullableDataReader to use.</param>
        protected GenReportCustomerList(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch already calls MarkOld and CheckRules. The CheckRules call after it runs the
			// same rules a second time on the loaded values.
			Fetch(dr);
			ValidationRules.CheckRules();
		}

		/// <summary>
        /// Override in child class to set default values using readonly static properties
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{ }

		/// <summary>
		/// Loads default values for the <see cref="ReportCustomerList"/> object properties.
		/// </summary>
        [RunLocal]
		protected override void DataPortal_Create()
		{
			// On this path the object's state comes only from DoSetDefaultValues;
			// SetStaticDefaultValues is not called here.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Sets the default values.
		/// Override this method in child class.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{ }

		#endregion

        #region Serialization

        /// <summary>
        /// Loads a <see cref="ReportCustomerList"/> object from the given <see cref="NullableDataReader"/>.
        /// </summary>
        /// <param name="dr">The NullableDataReader to use.</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Every column named in this method must be present in the reader's result set; the
            // rest of the class depends on these exact column names.
            _Name = dr.GetString("Name");
            _Remarks = dr.GetString("Remarks");
            _Discount = dr.GetDecimal("Discount");
            // The id-style columns are read as nullable, so a database NULL becomes null. The
            // string and decimal columns use NullableDataReader's null-handling getters instead.
            _DefaultPricingSchemeId = dr.GetNullableInt32("DefaultPricingSchemeId");
            _DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
            _DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
            _ContactName = dr.GetString("ContactName");
            _Phone = dr.GetString("Phone");
            _Fax = dr.GetString("Fax");
            _Email = dr.GetString("Email");
            _Website = dr.GetString("Website");
            _Address1 = dr.GetString("Address1");
            _Address2 = dr.GetString("Address2");
            _City = dr.GetString("City");
            _State = dr.GetString("State");
            _Country = dr.GetString("Country");
            _PostalCode = dr.GetString("PostalCode");
            _AddressRemarks = dr.GetString("AddressRemarks");
            _AddressType = dr.GetNullableInt32("AddressType");
            _BillingAddress1 = dr.GetString("BillingAddress1");
            _BillingAddress2 = dr.GetString("BillingAddress2");
            _BillingCity = dr.GetString("BillingCity");
            _BillingState = dr.GetString("BillingState");
            _BillingCountry = dr.GetString("BillingCountry");
            _BillingPostalCode = dr.GetString("BillingPostalCode");
            _BillingAddressRemarks = dr.GetString("BillingAddressRemarks");
            _BillingAddressType = dr.GetNullableInt32("BillingAddressType");
            _ShippingAddress1 = dr.GetString("ShippingAddress1");
            _ShippingAddress2 = dr.GetString("ShippingAddress2");
            _ShippingCity = dr.GetString("ShippingCity");
            _ShippingState = dr.GetString("ShippingState");
            _ShippingCountry = dr.GetString("ShippingCountry");
            _ShippingPostalCode = dr.GetString("ShippingPostalCode");
            _ShippingAddressRemarks = dr.GetString("ShippingAddressRemarks");
            _ShippingAddressType = dr.GetNullableInt32("ShippingAddressType");
            _CustomerCustom1 = dr.GetString("CustomerCustom1");
            _CustomerCustom2 = dr.GetString("CustomerCustom2");
            _CustomerCustom3 = dr.GetString("CustomerCustom3");
            _CustomerCustom4 = dr.GetString("CustomerCustom4");
            _CustomerCustom5 = dr.GetString("CustomerCustom5");
            _CustomerCustom6 = dr.GetString("CustomerCustom6");
            _CustomerCustom7 = dr.GetString("CustomerCustom7");
            _CustomerCustom8 = dr.GetString("CustomerCustom8");
            _CustomerCustom9 = dr.GetString("CustomerCustom9");
            _CustomerCustom10 = dr.GetString("CustomerCustom10");
            // Marks the object as not new and not dirty, so loaded data does not count as a
            // pending change.
            MarkOld();
            ValidationRules.CheckRules();
        }

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion

        #region Authorisation

        protected override void AddAuthorizationRules()
        {
        }

        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }

        /// <summary>
        /// Like the other Can methods, this always returns true unless a subclass overrides it.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;
            return result;
        }

        #endregion

        /// <summary>
        /// CSLA uses this value for equality and hashing. Rows built in the same process get
        /// distinct negative ids from SetNewId, so two rows with identical data still compare as
        /// different objects.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        #region method Id Set

        /// <summary>
        /// Shared by every instance in the process and starts at -1, so the first object created
        /// gets id -1.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Hands out a temporary identity that is unique within this process and is returned by
        /// GetIdValue. Values count down from -1 (-1, -2, -3, ...), so they stay negative and are
        /// easy to tell apart from positive database keys. The shared static counter is guarded by
        /// a lock so two threads never take the same value.
        /// </summary>
        private int SetNewId()
        {
            int result;

            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement, so the current counter value is used and the counter is then
                // moved one step further down. On the first call the result is -1 and _lastId
                // becomes -2.
                result = _lastId--;
                // When the counter reaches Int32.MinValue it starts again at -1 rather than
                // stepping below it. Ids issued before the wrap can then be handed out a second
                // time within the same process.
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }

                _myId = result;
                result = _myId;
            }
            return result;
        }
        #endregion

        #region CloneFrom

        /// <summary>
        /// Copies every stored field from the source, including the protected defaults and address
        /// types. The object's own id and child status are not changed by this copy.
        /// </summary>
        public void CloneFrom(ReportCustomerList source)
        {
            _Name = source._Name;
            _Remarks = source._Remarks;
            _Discount = source._Discount;
            _DefaultPricingSchemeId = source._DefaultPricingSchemeId;
            _DefaultPaymentTermsId = source._DefaultPaymentTermsId;
            _DefaultOrderTaxCodeId = source._DefaultOrderTaxCodeId;
            _ContactName = source._ContactName;
            _Phone = source._Phone;
            _Fax = source._Fax;
            _Email = source._Email;
            _Website = source._Website;
            _Address1 = source._Address1;
            _Address2 = source._Address2;
            _City = source._City;
            _State = source._State;
            _Country = source._Country;
            _PostalCode = source._PostalCode;
            _AddressRemarks = source._AddressRemarks;
            _AddressType = source._AddressType;
            _BillingAddress1 = source._BillingAddress1;
            _BillingAddress2 = source._BillingAddress2;
            _BillingCity = source._BillingCity;
            _BillingState = source._BillingState;
            _BillingCountry = source._BillingCountry;
            _BillingPostalCode = source._BillingPostalCode;
            _BillingAddressRemarks = source._BillingAddressRemarks;
            _BillingAddressType = source._BillingAddressType;
            _ShippingAddress1 = source._ShippingAddress1;
            _ShippingAddress2 = source._ShippingAddress2;
            _ShippingCity = source._ShippingCity;
            _ShippingState = source._ShippingState;
            _ShippingCountry = source._ShippingCountry;
            _ShippingPostalCode = source._ShippingPostalCode;
            _ShippingAddressRemarks = source._ShippingAddressRemarks;
            _ShippingAddressType = source._ShippingAddressType;
            _CustomerCustom1 = source._CustomerCustom1;
            _CustomerCustom2 = source._CustomerCustom2;
            _CustomerCustom3 = source._CustomerCustom3;
            _CustomerCustom4 = source._CustomerCustom4;
            _CustomerCustom5 = source._CustomerCustom5;
            _CustomerCustom6 = source._CustomerCustom6;
            _CustomerCustom7 = source._CustomerCustom7;
            _CustomerCustom8 = source._CustomerCustom8;
            _CustomerCustom9 = source._CustomerCustom9;
            _CustomerCustom10 = source._CustomerCustom10;
            // After copying, the object is flagged as changed. Rules are not re-run here.
            MarkDirty();
        }
        #endregion
    }
}
