/*
 * Holds the vendor search dialog's criteria, where each criterion has a value and a separate
 * Enable flag. Value setters report a change through CSLA's PropertyHasChanged only when the value
 * actually differs, while Enable flags are plain fields with no notification. ResetSearchCriteria
 * clears the enabled criteria, GetDisplayString turns enabled, non-empty criteria into label and
 * value pairs, and AddStandardSimpleFilters turns every non-empty criterion into a field filter.
 * The Enable flags gate reset and display but are not read when filters are built, so a disabled
 * criterion that still holds a value keeps filtering.
 */
using System;
using System.Collections.Generic;

using Csla;
using Csla.Validation;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Each criterion below follows the same pattern of Enable flag, backing field and notifying
	/// property, and a new criterion must also be added to all three interface methods at the end.
	/// </summary>
	public class DlgSearchVendor_SearchCriteria : RenrenexBusinessBase<DlgSearchVendor_SearchCriteria>, ISearchDialogCriteria
	{
		/// <summary>
		/// Returns the same id, 0, for every instance, so no two criteria objects differ by
		/// identity.
		/// </summary>
		protected override object GetIdValue()
		{
			return 0;
		}



		#region Business Properties & Methods

		#region Property Security

		/// <summary>
		/// Enable flags default to true. Setting one to false stops ResetSearchCriteria from
		/// clearing the paired value and hides that value from GetDisplayString.
		/// </summary>
		bool _EnableShow = true;
		public bool EnableShow
		{
			get { return _EnableShow; }
			set { _EnableShow = value; }
		}

		/// <summary>
		/// Starts at the Active value of EnumActive cast to int, and AddStandardSimpleFilters
		/// treats -1 as no status filter.
		/// </summary>
		private int _Show = (int)EnumActive.Enums.Active;
		public int Show
		{
			get { return _Show; }
			set
			{
				// Comparing first means assigning the current value again triggers no change
				// handling.
				if (_Show != value)
				{
					_Show = value;
					// The property name is passed as a string and must match the property for CSLA
					// rules and binding to see the change.
					PropertyHasChanged("Show");
				}
			}
		}

		bool _EnableName = true;
		public bool EnableName
		{
			get { return _EnableName; }
			set { _EnableName = value; }
		}
		/// <summary>
		/// Null by default, like the other text criteria, and null and empty both count as no
		/// criterion in GetDisplayString.
		/// </summary>
		private string _Name;
		public string Name
		{
			get { return _Name; }
			set
			{
				if (_Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}

		bool _EnableContactName = true;
		public bool EnableContactName
		{
			get { return _EnableContactName; }
			set { _EnableContactName = value; }
		}
		private string _ContactName;
		public string ContactName
		{
			get { return _ContactName; }
			set
			{
				if (_ContactName != value)
				{
					_ContactName = value;
					PropertyHasChanged("ContactName");
				}
			}
		}

		bool _EnablePhone = true;
		public bool EnablePhone
		{
			get { return _EnablePhone; }
			set { _EnablePhone = value; }
		}
		private string _Phone;
		public string Phone
		{
			get { return _Phone; }
			set
			{
				if (_Phone != value)
				{
					_Phone = value;
					PropertyHasChanged("Phone");
				}
			}
		}

		bool _EnableEmail = true;
		public bool EnableEmail
		{
			get { return _EnableEmail; }
			set { _EnableEmail = value; }
		}
		private string _Email;
		public string Email
		{
			get { return _Email; }
			set
			{
				if (_Email != value)
				{
					_Email = value;
					PropertyHasChanged("Email");
				}
			}
		}

		bool _EnableWebsite = true;
		public bool EnableWebsite
		{
			get { return _EnableWebsite; }
			set { _EnableWebsite = value; }
		}
		private string _Website;
		public string Website
		{
			get { return _Website; }
			set
			{
				if (_Website != value)
				{
					_Website = value;
					PropertyHasChanged("Website");
				}
			}
		}

		bool _EnableAddress1 = true;
		public bool EnableAddress1
		{
			get { return _EnableAddress1; }
			set { _EnableAddress1 = value; }
		}
		private string _Address1;
		public string Address1
		{
			get { return _Address1; }
			set
			{
				if (_Address1 != value)
				{
					_Address1 = value;
					PropertyHasChanged("Address1");
				}
			}
		}

		bool _EnableAddress2 = true;
		public bool EnableAddress2
		{
			get { return _EnableAddress2; }
			set { _EnableAddress2 = value; }
		}
		private string _Address2;
		public string Address2
		{
			get { return _Address2; }
			set
			{
				if (_Address2 != value)
				{
					_Address2 = value;
					PropertyHasChanged("Address2");
				}
			}
		}

		bool _EnableCity = true;
		public bool EnableCity
		{
			get { return _EnableCity; }
			set { _EnableCity = value; }
		}
		private string _City;
		public string City
		{
			get { return _City; }
			set
			{
				if (_City != value)
				{
					_City = value;
					PropertyHasChanged("City");
				}
			}
		}

		bool _EnableState = true;
		public bool EnableState
		{
			get { return _EnableState; }
			set { _EnableState = value; }
		}
		private string _State;
		public string State
		{
			get { return _State; }
			set
			{
				if (_State != value)
				{
					_State = value;
					PropertyHasChanged("State");
				}
			}
		}

		bool _EnablePostalCode = true;
		public bool EnablePostalCode
		{
			get { return _EnablePostalCode; }
			set { _EnablePostalCode = value; }
		}
		private string _PostalCode;
		public string PostalCode
		{
			get { return _PostalCode; }
			set
			{
				if (_PostalCode != value)
				{
					_PostalCode = value;
					PropertyHasChanged("PostalCode");
				}
			}
		}

		bool _EnableCountry = true;
		public bool EnableCountry
		{
			get { return _EnableCountry; }
			set { _EnableCountry = value; }
		}
		private string _Country;
		public string Country
		{
			get { return _Country; }
			set
			{
				if (_Country != value)
				{
					_Country = value;
					PropertyHasChanged("Country");
				}
			}
		}

		bool _EnableCurrencyId = true;
		public bool EnableCurrencyId
		{
			get { return _EnableCurrencyId; }
			set { _EnableCurrencyId = value; }
		}
		/// <summary>
		/// Nullable: null means no currency criterion, and AddStandardSimpleFilters checks for null
		/// before casting to int.
		/// </summary>
		private int? _CurrencyId;
		public int? CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				// Lifted comparison on int?: null against 5 counts as a change, while null against
				// null does not.
				if ((_CurrencyId != value))
				{
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
				}
			}
		}

		bool _EnableCustom1 = true;
		public bool EnableCustom1
		{
			get { return _EnableCustom1; }
			set { _EnableCustom1 = value; }
		}
		/// <summary>
		/// Custom1 to Custom10 are reset to string.Empty rather than null by ResetSearchCriteria.
		/// </summary>
		private string _Custom1;
		public string Custom1
		{
			get { return _Custom1; }
			set
			{
				if (_Custom1 != value)
				{
					_Custom1 = value;
					PropertyHasChanged("Custom1");
				}
			}
		}

		bool _EnableCustom2 = true;
		public bool EnableCustom2
		{
			get { return _EnableCustom2; }
			set { _EnableCustom2 = value; }
		}
		private string _Custom2;
		public string Custom2
		{
			get { return _Custom2; }
			set
			{
				if (_Custom2 != value)
				{
					_Custom2 = value;
					PropertyHasChanged("Custom2");
				}
			}
		}

		bool _EnableCustom3 = true;
		public bool EnableCustom3
		{
			get { return _EnableCustom3; }
			set { _EnableCustom3 = value; }
		}
		private string _Custom3;
		public string Custom3
		{
			get { return _Custom3; }
			set
			{
				if (_Custom3 != value)
				{
					_Custom3 = value;
					PropertyHasChanged("Custom3");
				}
			}
		}

		bool _EnableCustom4 = true;
		public bool EnableCustom4
		{
			get { return _EnableCustom4; }
			set { _EnableCustom4 = value; }
		}
		private string _Custom4;
		public string Custom4
		{
			get { return _Custom4; }
			set
			{
				if (_Custom4 != value)
				{
					_Custom4 = value;
					PropertyHasChanged("Custom4");
				}
			}
		}

		bool _EnableCustom5 = true;
		public bool EnableCustom5
		{
			get { return _EnableCustom5; }
			set { _EnableCustom5 = value; }
		}
		private string _Custom5;
		public string Custom5
		{
			get { return _Custom5; }
			set
			{
				if (_Custom5 != value)
				{
					_Custom5 = value;
					PropertyHasChanged("Custom5");
				}
			}
		}

		bool _EnableCustom6 = true;
		public bool EnableCustom6
		{
			get { return _EnableCustom6; }
			set { _EnableCustom6 = value; }
		}
		private string _Custom6;
		public string Custom6
		{
			get { return _Custom6; }
			set
			{
				if (_Custom6 != value)
				{
					_Custom6 = value;
					PropertyHasChanged("Custom6");
				}
			}
		}

		bool _EnableCustom7 = true;
		public bool EnableCustom7
		{
			get { return _EnableCustom7; }
			set { _EnableCustom7 = value; }
		}
		private string _Custom7;
		public string Custom7
		{
			get { return _Custom7; }
			set
			{
				if (_Custom7 != value)
				{
					_Custom7 = value;
					PropertyHasChanged("Custom7");
				}
			}
		}

		bool _EnableCustom8 = true;
		public bool EnableCustom8
		{
			get { return _EnableCustom8; }
			set { _EnableCustom8 = value; }
		}
		private string _Custom8;
		public string Custom8
		{
			get { return _Custom8; }
			set
			{
				if (_Custom8 != value)
				{
					_Custom8 = value;
					PropertyHasChanged("Custom8");
				}
			}
		}

		bool _EnableCustom9 = true;
		public bool EnableCustom9
		{
			get { return _EnableCustom9; }
			set { _EnableCustom9 = value; }
		}
		private string _Custom9;
		public string Custom9
		{
			get { return _Custom9; }
			set
			{
				if (_Custom9 != value)
				{
					_Custom9 = value;
					PropertyHasChanged("Custom9");
				}
			}
		}

		bool _EnableCustom10 = true;
		public bool EnableCustom10
		{
			get { return _EnableCustom10; }
			set { _EnableCustom10 = value; }
		}
		private string _Custom10;
		public string Custom10
		{
			get { return _Custom10; }
			set
			{
				if (_Custom10 != value)
				{
					_Custom10 = value;
					PropertyHasChanged("Custom10");
				}
			}
		}

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Fields take their initial values from their declarations: all Enable flags true, Show at
		/// Active, and everything else null.
		/// </summary>
		public DlgSearchVendor_SearchCriteria()
		{
		}

		#endregion

		#region ISearchDialogCriteria Members

		/// <summary>
		/// Writes the backing fields directly, so the reset raises no change notification through
		/// the property setters.
		/// </summary>
		public void ResetSearchCriteria()
		{
			if (_EnableEmail)
				_Email = null;
			if (_EnableWebsite)
				_Website = null;
			if (_EnableAddress1)
				_Address1 = null;
			if (_EnableAddress2)
				_Address2 = null;
			if (_EnableCity)
				_City = null;
			if (_EnableState)
				_State = null;
			if (_EnablePostalCode)
				_PostalCode = null;
			if (_EnableCountry)
				_Country = null;
			// Clearing _CurrencyId to null removes its filter on the next AddStandardSimpleFilters
			// call.
			if (_EnableCurrencyId)
				_CurrencyId = null;
			if (_EnableName)
				_Name = null;
			if (_EnableContactName)
				_ContactName = null;
			if (_EnablePhone)
				_Phone = null;
			// Show goes back to Active, not to -1, so after a reset the status filter is still
			// applied.
			if (_EnableShow)
				_Show = (int)EnumActive.Enums.Active;
			// Custom fields become empty strings while standard text fields become null, and both
			// read as empty to string.IsNullOrEmpty in GetDisplayString.
			if (_EnableCustom1)
				_Custom1 = string.Empty;
			if (_EnableCustom2)
				_Custom2 = string.Empty;
			if (_EnableCustom3)
				_Custom3 = string.Empty;
			if (_EnableCustom4)
				_Custom4 = string.Empty;
			if (_EnableCustom5)
				_Custom5 = string.Empty;
			if (_EnableCustom6)
				_Custom6 = string.Empty;
			if (_EnableCustom7)
				_Custom7 = string.Empty;
			if (_EnableCustom8)
				_Custom8 = string.Empty;
			if (_EnableCustom9)
				_Custom9 = string.Empty;
			if (_EnableCustom10)
				_Custom10 = string.Empty;
		}

		/// <summary>
		/// Builds [label, value] pairs in a fixed order: email and address fields first, then
		/// currency, name, contact, phone, status and custom fields. This order differs from the
		/// property declaration order. A criterion appears only if its Enable flag is set and its
		/// value is non-empty.
		/// </summary>
		public List<string[]> GetDisplayString()
		{
			List<string[]> formatList = new List<string[]>();

			// Standard labels are the property names written as literal strings.
			if (_EnableEmail && !string.IsNullOrEmpty(_Email))
				formatList.Add(new string[] { "Email", _Email });

			if (_EnableWebsite && !string.IsNullOrEmpty(_Website))
				formatList.Add(new string[] { "Website", _Website });

			if (_EnableAddress1 && !string.IsNullOrEmpty(_Address1))
				formatList.Add(new string[] { "Address1", _Address1 });

			if (_EnableAddress2 && !string.IsNullOrEmpty(_Address2))
				formatList.Add(new string[] { "Address2", _Address2 });

			if (_EnableCity && !string.IsNullOrEmpty(_City))
				formatList.Add(new string[] { "City", _City });

			if (_EnableState && !string.IsNullOrEmpty(_State))
				formatList.Add(new string[] { "State", _State });

			if (_EnablePostalCode && !string.IsNullOrEmpty(_PostalCode))
				formatList.Add(new string[] { "PostalCode", _PostalCode });

			if (_EnableCountry && !string.IsNullOrEmpty(_Country))
				formatList.Add(new string[] { "Country", _Country });

			// Reads the EnableCurrencyId property rather than the field and calls GetCurrencyCode
			// twice. The pair appears only when the lookup returns a non-empty code for
			// _CurrencyId, which may be null.
			if (EnableCurrencyId && !string.IsNullOrEmpty(CurrencyCacheListManager.Instance.GetCurrencyCode(_CurrencyId)))
				formatList.Add(new string[] { "CurrencyId", CurrencyCacheListManager.Instance.GetCurrencyCode(_CurrencyId) });

			if (_EnableName && !string.IsNullOrEmpty(_Name))
				formatList.Add(new string[] { "Name", _Name });

			if (_EnableContactName && !string.IsNullOrEmpty(_ContactName))
				formatList.Add(new string[] { "ContactName", _ContactName });

			if (_EnablePhone && !string.IsNullOrEmpty(_Phone))
				formatList.Add(new string[] { "Phone", _Phone });

			// Show is listed whenever it is enabled, with no emptiness check, using
			// EnumActive.GetDisplayString for its text.
			if (_EnableShow)
				formatList.Add(new string[] { "Show", EnumActive.GetDisplayString(_Show) });

			// Custom criteria are labelled with the vendor custom names from
			// CustomFields.Instance, not with Custom1 to Custom10.
			if (_EnableCustom1 && !string.IsNullOrEmpty(_Custom1))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName1, _Custom1 });

			if (_EnableCustom2 && !string.IsNullOrEmpty(_Custom2))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName2, _Custom2 });

			if (_EnableCustom3 && !string.IsNullOrEmpty(_Custom3))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName3, _Custom3 });

			if (_EnableCustom4 && !string.IsNullOrEmpty(_Custom4))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName4, _Custom4 });

			if (_EnableCustom5 && !string.IsNullOrEmpty(_Custom5))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName5, _Custom5 });

			if (_EnableCustom6 && !string.IsNullOrEmpty(_Custom6))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName6, _Custom6 });

			if (_EnableCustom7 && !string.IsNullOrEmpty(_Custom7))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName7, _Custom7 });

			if (_EnableCustom8 && !string.IsNullOrEmpty(_Custom8))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName8, _Custom8 });

			if (_EnableCustom9 && !string.IsNullOrEmpty(_Custom9))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName9, _Custom9 });

			if (_EnableCustom10 && !string.IsNullOrEmpty(_Custom10))
				formatList.Add(new string[] { CustomFields.Instance.VendorCustomName10, _Custom10 });

			// An empty list results when Show is disabled and no other enabled criterion holds a
			// value.
			return formatList;
		}

		/// <summary>
		/// Reads the public properties and ignores every Enable flag. Each SimpleFilter pairs a
		/// field name with a FilterProvider predicate and the criterion value.
		/// </summary>
		public List<SimpleFilter> AddStandardSimpleFilters()
		{
			List<SimpleFilter> filters = new List<SimpleFilter>();

			// Example: Show at the Active default adds an IsActive filter through
			// EnumActive.FilterIsActiveShow, and only -1 skips it.
			if (Show != -1)
				filters.Add(new SimpleFilter("IsActive", new FilterProvider(EnumActive.FilterIsActiveShow), Show));

			// Every text criterion uses Filters.FilterStringSpaceDelimited, and Util.IsEmpty
			// decides whether the criterion is present.
			if (!Util.IsEmpty(Name))
				filters.Add(new SimpleFilter("Name", new FilterProvider(Filters.FilterStringSpaceDelimited), Name));

			if (!Util.IsEmpty(ContactName))
				filters.Add(new SimpleFilter("ContactName", new FilterProvider(Filters.FilterStringSpaceDelimited), ContactName));

			if (!Util.IsEmpty(Phone))
				filters.Add(new SimpleFilter("Phone", new FilterProvider(Filters.FilterStringSpaceDelimited), Phone));

			if (!Util.IsEmpty(Email))
				filters.Add(new SimpleFilter("Email", new FilterProvider(Filters.FilterStringSpaceDelimited), Email));

			if (!Util.IsEmpty(Website))
				filters.Add(new SimpleFilter("Website", new FilterProvider(Filters.FilterStringSpaceDelimited), Website));

			if (!Util.IsEmpty(Address1))
				filters.Add(new SimpleFilter("Address1", new FilterProvider(Filters.FilterStringSpaceDelimited), Address1));

			if (!Util.IsEmpty(Address2))
				filters.Add(new SimpleFilter("Address2", new FilterProvider(Filters.FilterStringSpaceDelimited), Address2));

			if (!Util.IsEmpty(City))
				filters.Add(new SimpleFilter("City", new FilterProvider(Filters.FilterStringSpaceDelimited), City));

			if (!Util.IsEmpty(State))
				filters.Add(new SimpleFilter("State", new FilterProvider(Filters.FilterStringSpaceDelimited), State));

			if (!Util.IsEmpty(PostalCode))
				filters.Add(new SimpleFilter("PostalCode", new FilterProvider(Filters.FilterStringSpaceDelimited), PostalCode));

			if (!Util.IsEmpty(Country))
				filters.Add(new SimpleFilter("Country", new FilterProvider(Filters.FilterStringSpaceDelimited), Country));

			// The null check must come first, since casting a null int? to int throws
			// InvalidOperationException.
			if (_CurrencyId != null)
			{
				// An id for which the currency cache returns no object adds no filter. Otherwise
				// the static object.Equals serves as the predicate, comparing the field's value to
				// CurrencyId.
				if (CurrencyCacheListManager.Instance.GetObject((int)CurrencyId) != null)
					filters.Add(new SimpleFilter("CurrencyId", new FilterProvider(object.Equals), CurrencyId));
			}

			// Filter keys stay Custom1 to Custom10 even though GetDisplayString labels them with
			// the configured names.
			if (!Util.IsEmpty(Custom1))
				filters.Add(new SimpleFilter("Custom1", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom1));

			if (!Util.IsEmpty(Custom2))
				filters.Add(new SimpleFilter("Custom2", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom2));

			if (!Util.IsEmpty(Custom3))
				filters.Add(new SimpleFilter("Custom3", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom3));

			if (!Util.IsEmpty(Custom4))
				filters.Add(new SimpleFilter("Custom4", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom4));

			if (!Util.IsEmpty(Custom5))
				filters.Add(new SimpleFilter("Custom5", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom5));

			if (!Util.IsEmpty(Custom6))
				filters.Add(new SimpleFilter("Custom6", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom6));

			if (!Util.IsEmpty(Custom7))
				filters.Add(new SimpleFilter("Custom7", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom7));

			if (!Util.IsEmpty(Custom8))
				filters.Add(new SimpleFilter("Custom8", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom8));

			if (!Util.IsEmpty(Custom9))
				filters.Add(new SimpleFilter("Custom9", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom9));

			if (!Util.IsEmpty(Custom10))
				filters.Add(new SimpleFilter("Custom10", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom10));

			// The list is empty only when Show is -1 and every other criterion is empty or, for
			// currency, not found in the cache.
			return filters;
		}

		#endregion
	}
}
