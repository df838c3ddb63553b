using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorListCacheObject (Read Only object).<br/>
	/// This is a generated base class of <see cref="VendorListCacheObject"/> business object.
	/// </summary>
	[Serializable()]
	public class VendorListCacheObject : Csla.ReadOnlyBase<VendorListCacheObject>, IDisplayObject
	{
		#region Business Properties

		/// <summary>
		/// Gets the VendorId.
		/// </summary>

		protected int _VendorId;

		/// <summary>
		/// VendorId is the whole identity of this object. Equals, GetHashCode and GetIdValue read
		/// only this field, so two objects with the same id count as equal even if every other
		/// field differs.
		/// </summary>
		public int VendorId
		{
			get { return _VendorId; }
			set { _VendorId = value; }
		}

		/// <summary>
		/// Gets the Name.
		/// </summary>

		protected string _Name = string.Empty;

		/// <summary>
		/// Name is also what ToString and IDisplayObject.Name return.
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// Gets the ContactName.
		/// </summary>

		protected string _ContactName = string.Empty;

		public string ContactName
		{
			get { return _ContactName; }
			set { _ContactName = value; }
		}

		/// <summary>
		/// Gets the Phone.
		/// </summary>

		protected string _Phone = string.Empty;

		public string Phone
		{
			get { return _Phone; }
			set { _Phone = value; }
		}

		/// <summary>
		/// Gets the Email.
		/// </summary>

		protected string _Email = string.Empty;

		public string Email
		{
			get { return _Email; }
			set { _Email = value; }
		}

		/// <summary>
		/// Gets the Website.
		/// </summary>

		protected string _Website = string.Empty;

		public string Website
		{
			get { return _Website; }
			set { _Website = value; }
		}

		/// <summary>
		/// Gets the Address1.
		/// </summary>

		protected string _Address1 = string.Empty;

		public string Address1
		{
			get { return _Address1; }
			set { _Address1 = value; }
		}

		/// <summary>
		/// Gets the Address2.
		/// </summary>

		protected string _Address2 = string.Empty;

		public string Address2
		{
			get { return _Address2; }
			set { _Address2 = value; }
		}

		/// <summary>
		/// Gets the City.
		/// </summary>

		protected string _City = string.Empty;

		public string City
		{
			get { return _City; }
			set { _City = value; }
		}

		/// <summary>
		/// Gets the State.
		/// </summary>

		protected string _State = string.Empty;

		public string State
		{
			get { return _State; }
			set { _State = value; }
		}

		/// <summary>
		/// Gets the PostalCode.
		/// </summary>

		protected string _PostalCode = string.Empty;

		public string PostalCode
		{
			get { return _PostalCode; }
			set { _PostalCode = value; }
		}

		/// <summary>
		/// Gets the Country.
		/// </summary>

		protected string _Country = string.Empty;

		public string Country
		{
			get { return _Country; }
			set { _Country = value; }
		}

		/// <summary>
		/// Gets the DefaultOrderTaxCodeId.
		/// </summary>

		protected Nullable<int> _DefaultOrderTaxCodeId;

		public Nullable<int> DefaultOrderTaxCodeId
		{
			get { return _DefaultOrderTaxCodeId; }
			set { _DefaultOrderTaxCodeId = value; }
		}

		/// <summary>
		/// Gets the DefaultPaymentTermsId.
		/// </summary>

		protected Nullable<int> _DefaultPaymentTermsId;

		public Nullable<int> DefaultPaymentTermsId
		{
			get { return _DefaultPaymentTermsId; }
			set { _DefaultPaymentTermsId = value; }
		}

		/// <summary>
		/// Gets the IsActive.
		/// </summary>

		protected bool _IsActive;

		public bool IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; }
		}

		/// <summary>
		/// Gets the CurrencyId.
		/// </summary>

		protected int _CurrencyId;

		public int CurrencyId
		{
			get { return _CurrencyId; }
			set { _CurrencyId = value; }
		}

		/// <summary>
		/// Gets the Custom1.
		/// </summary>

		protected string _Custom1 = string.Empty;

		public string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}

		/// <summary>
		/// Gets the Custom2.
		/// </summary>

		protected string _Custom2 = string.Empty;

		public string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}

		/// <summary>
		/// Gets the Custom3.
		/// </summary>

		protected string _Custom3 = string.Empty;

		public string Custom3
		{
			get { return _Custom3; }
			set { _Custom3 = value; }
		}

		/// <summary>
		/// Gets the Custom4.
		/// </summary>

		protected string _Custom4 = string.Empty;

		public string Custom4
		{
			get { return _Custom4; }
			set { _Custom4 = value; }
		}

		/// <summary>
		/// Gets the Custom5.
		/// </summary>

		protected string _Custom5 = string.Empty;

		public string Custom5
		{
			get { return _Custom5; }
			set { _Custom5 = value; }
		}

		/// <summary>
		/// Gets the Custom6.
		/// </summary>

		protected string _Custom6 = string.Empty;

		public string Custom6
		{
			get { return _Custom6; }
			set { _Custom6 = value; }
		}

		/// <summary>
		/// Gets the Custom7.
		/// </summary>

		protected string _Custom7 = string.Empty;

		public string Custom7
		{
			get { return _Custom7; }
			set { _Custom7 = value; }
		}

		/// <summary>
		/// Gets the Custom8.
		/// </summary>

		protected string _Custom8 = string.Empty;

		public string Custom8
		{
			get { return _Custom8; }
			set { _Custom8 = value; }
		}

		/// <summary>
		/// Gets the Custom9.
		/// </summary>

		protected string _Custom9 = string.Empty;

		public string Custom9
		{
			get { return _Custom9; }
			set { _Custom9 = value; }
		}

		/// <summary>
		/// Gets the Custom10.
		/// </summary>

		protected string _Custom10 = string.Empty;

		public string Custom10
		{
			get { return _Custom10; }
			set { _Custom10 = value; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// The cache list merge depends on this identity. It keeps an old entry only when the new
		/// list has no object with the same VendorId, so a refreshed vendor replaces its stale copy
		/// and is not added twice.
		/// </summary>
		protected override object GetIdValue()
		{
			return _VendorId;
		}

		/// <summary>
		/// The hash is the id itself, which matches Equals. VendorId has a public setter, so
		/// changing it while the object sits in a hash-keyed lookup leaves it under its old key.
		/// </summary>
		public override int GetHashCode()
		{
			return _VendorId;
		}

		/// <summary>
		/// A null argument, or an object of any other type, is never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			VendorListCacheObject typedResult = obj as VendorListCacheObject;
			if (typedResult == null)
				return false;
			return this._VendorId == typedResult._VendorId;
		}

		/// <summary>
		/// This typed overload is chosen over the object overload when the argument is statically a
		/// VendorListCacheObject. Both must compare the same field.
		/// </summary>
		public bool Equals(VendorListCacheObject p)
		{
			if (p == null)
				return false;
			return this._VendorId == p._VendorId;
		}

		public override string ToString()
		{
			return Name;
		}
		#endregion

		#region Factory Methods

		/// <summary>
		/// This leaves every string empty, both nullable ids null, VendorId and CurrencyId zero,
		/// and IsActive false until the properties are set.
		/// </summary>
		public VendorListCacheObject()
		{
			/* Require use of factory method */
		}

		/// <summary>
		/// This reads the current row of the reader without advancing it. The column names must
		/// match the result set of the cache procedures. Only DefaultOrderTaxCodeId and
		/// DefaultPaymentTermsId are read as nullable ints.
		/// </summary>
		internal VendorListCacheObject(NullableDataReader dr)
		{
			_VendorId = dr.GetInt32("VendorId");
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
			_DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
			_DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
			_IsActive = dr.GetBoolean("IsActive");
			_CurrencyId = dr.GetInt32("CurrencyId");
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

		#region IDisplayObject

		/// <summary>
		/// These explicit implementations expose the same Name and VendorId to code that sees the
		/// object only as an IDisplayObject.
		/// </summary>
		string IDisplayObject.Name
		{
			get { return Name; }
		}

		int IDisplayObject.IdObject
		{
			get { return VendorId; }
		}
		#endregion
	}
}
