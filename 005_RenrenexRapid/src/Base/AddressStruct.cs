/*
 * Holds one postal address as a value type: eight settable fields, value equality across all of
 * them, and a test for whether nothing is filled in. The strings are compared with ==, so Equals
 * treats a null field and an empty field as different, while IsEmpty treats both as blank.
 */
using System;

namespace Renrenex.Rapid.Base
{
	public struct AddressStruct
	{
		string _Address1;
		
		public string Address1
		{
			get { return _Address1; }
			set { _Address1 = value; }
		}
		
		string _Address2;
		
		public string Address2
		{
			get { return _Address2; }
			set { _Address2 = value; }
		}
		
		string _City;
		
		public string City
		{
			get { return _City; }
			set { _City = value; }
		}
		
		string _State;
		
		public string State
		{
			get { return _State; }
			set { _State = value; }
		}
		
		string _Country;
		
		public string Country
		{
			get { return _Country; }
			set { _Country = value; }
		}
		
		string _PostalCode;
		
		public string PostalCode
		{
			get { return _PostalCode; }
			set { _PostalCode = value; }
		}
		
		string _AddressRemarks;
		
		public string AddressRemarks
		{
			get { return _AddressRemarks; }
			set { _AddressRemarks = value; }
		}
		
		int? _AddressType;
		
		public int? AddressType
		{
			get { return _AddressType; }
			set { _AddressType = value; }
		}
		
		// constructor for a new AddressStruct
		public AddressStruct(string address1, string address2, string city, string state, string country, string postalCode, string remarks, int? type)
		{
			_Address1 = address1;
			_Address2 = address2;
			_City = city;
			_State = state;
			_Country = country;
			_PostalCode = postalCode;
			_AddressRemarks = remarks;
			_AddressType = type;
		}


		/// <summary>
		/// True only when all seven strings are null or empty and AddressType has no value, so
		/// default(AddressStruct) counts as empty.
		/// </summary>
		public bool IsEmpty()
		{
			return (String.IsNullOrEmpty(_Address1) && String.IsNullOrEmpty(_Address2) && String.IsNullOrEmpty(_City)
				&& String.IsNullOrEmpty(_State) && String.IsNullOrEmpty(_Country) && String.IsNullOrEmpty(_PostalCode)
				&& String.IsNullOrEmpty(_AddressRemarks) && (_AddressType == null));
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (!(obj is AddressStruct))
			{
				return false;
			}
			
			return Equals((AddressStruct)obj);
		}

		/// <summary>
		/// Compares field by field with string ==, which is ordinal and case-sensitive; "Main St"
		/// and "main st" are unequal, and so are null and "".
		/// </summary>
		public bool Equals(AddressStruct obj)
		{
			return ((_Address1 == obj._Address1) && (_Address2 == obj._Address2) && (_City == obj._City) && (_State == obj._State)
				&& (_Country == obj._Country) && (_PostalCode == obj._PostalCode) && (_AddressRemarks == obj._AddressRemarks)
				&& (_AddressType == obj._AddressType));
		}

		/// <summary>
		/// XORs the hashes of the seven strings, with null mapped to "" so a missing field hashes
		/// like an empty one. AddressType is left out, so addresses that differ only in type share
		/// a hash, which still agrees with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return (((_Address1 ?? "").GetHashCode()) ^ ((_Address2 ?? "").GetHashCode()) ^ ((_City ?? "").GetHashCode())
				^ ((_State ?? "").GetHashCode()) ^ ((_Country ?? "").GetHashCode()) ^ ((_PostalCode ?? "").GetHashCode())
				^ ((_AddressRemarks ?? "").GetHashCode()));
		}

		/// <summary>
		/// Both operators go through the typed Equals, so == on two AddressStruct values compares
		/// contents rather than identity.
		/// </summary>
		public static bool operator ==(AddressStruct a1, AddressStruct a2)
		{
			return (a1.Equals(a2));
		}

		public static bool operator !=(AddressStruct a1, AddressStruct a2)
		{
			return (!a1.Equals(a2));
		}
	}
}
