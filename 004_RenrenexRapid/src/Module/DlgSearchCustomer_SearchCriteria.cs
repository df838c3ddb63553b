/*
 * Holds the criteria for a customer search: a value for each searchable field and a matching
 * Enable flag, with Show defaulting to Active and every flag on. Value setters raise CSLA's
 * PropertyHasChanged only when the value actually changes, while the Enable flags are plain
 * switches with no notification. ResetSearchCriteria and GetDisplayString read the Enable flags to
 * decide which fields to clear and which to list as label/value pairs. AddStandardSimpleFilters
 * turns values into SimpleFilter objects without reading the flags. The three methods share no
 * state beyond the fields, so they can run in any order, though a reset changes what the other two
 * return.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Data;



namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The class meets ISearchDialogCriteria through the three public methods in the second region;
	/// it holds criteria in memory only and contains no data access code itself.
	/// </summary>
	public class DlgSearchCustomer_SearchCriteria : RenrenexBusinessBase<DlgSearchCustomer_SearchCriteria>, ISearchDialogCriteria
	{

        #region Business Methods

        /// <summary>
        /// Each Enable flag decides whether its paired criterion takes part in ResetSearchCriteria
        /// and GetDisplayString; turning a flag off does not touch the paired value, so a disabled
        /// field keeps what it held and still feeds AddStandardSimpleFilters.
        /// </summary>
        private bool _EnableShow = true;
        public bool EnableShow
        {
            get { return this._EnableShow; }
            set
            {
                // Flag setters assign without comparing or notifying, so toggling an Enable flag
                // neither marks the object changed nor re-runs any CSLA rule.
                this._EnableShow = value;
            }
        }
        /// <summary>
        /// Show starts at EnumActive's Active member cast to int and is stored as a plain int;
        /// AddStandardSimpleFilters treats -1 as meaning no IsActive filter at all.
        /// </summary>
        private int _Show = (int)EnumActive.Enums.Active;
        public int Show
        {
            get
            {
                return this._Show;
            }
            set
            {
                // Comparing before assigning means setting the same value twice raises
                // PropertyHasChanged once, not twice.
                if (this._Show != value)
                {
                    this._Show = value;
                    // The literal passed to PropertyHasChanged must match the property name,
                    // because CSLA uses it to find that property's rules and to raise
                    // PropertyChanged; renaming the property without this string leaves the
                    // notification pointing at a name that no longer exists.
                    PropertyHasChanged("Show");
                }
            }
        }
        private bool _EnableName = true;
        public bool EnableName
        {
            get { return this._EnableName; }
            set
            {
                this._EnableName = value;
            }
        }
        /// <summary>
        /// Name, like the other standard text criteria, starts as null; GetDisplayString uses
        /// string.IsNullOrEmpty, so null and an empty string are both skipped there.
        /// </summary>
        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // String != compares by value, so assigning an equal but separate string raises
                // nothing, while moving between null and an empty string counts as a change and
                // does raise PropertyHasChanged.
                if (this._Name != value)
                {
                    this._Name = value;
                    PropertyHasChanged("Name");
                }
            }
        }
        private bool _EnableContactName = true;
        public bool EnableContactName
        {
            get { return this._EnableContactName; }
            set
            {
                this._EnableContactName = value;
            }
        }
        private string _ContactName;
        public string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                if (this._ContactName != value)
                {
                    this._ContactName = value;
                    PropertyHasChanged("ContactName");
                }
            }
        }
        private bool _EnablePhone = true;
        public bool EnablePhone
        {
            get { return this._EnablePhone; }
            set
            {
                this._EnablePhone = value;
            }
        }
        private string _Phone;
        public string Phone
        {
            get
            {
                return this._Phone;
            }
            set
            {
                if (this._Phone != value)
                {
                    this._Phone = value;
                    PropertyHasChanged("Phone");
                }
            }
        }
        private bool _EnableEmail = true;
        public bool EnableEmail
        {
            get { return this._EnableEmail; }
            set
            {
                this._EnableEmail = value;
            }
        }
        private string _Email;
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if (this._Email != value)
                {
                    this._Email = value;
                    PropertyHasChanged("Email");
                }
            }
        }
        private bool _EnableWebsite = true;
        public bool EnableWebsite
        {
            get { return this._EnableWebsite; }
            set
            {
                this._EnableWebsite = value;
            }
        }
        private string _Website;
        public string Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if (this._Website != value)
                {
                    this._Website = value;
                    PropertyHasChanged("Website");
                }
            }
        }
        private bool _EnableAddress1 = true;
        public bool EnableAddress1
        {
            get { return this._EnableAddress1; }
            set
            {
                this._EnableAddress1 = value;
            }
        }
        private string _Address1;
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if (this._Address1 != value)
                {
                    this._Address1 = value;
                    PropertyHasChanged("Address1");
                }
            }
        }
        private bool _EnableAddress2 = true;
        public bool EnableAddress2
        {
            get { return this._EnableAddress2; }
            set
            {
                this._EnableAddress2 = value;
            }
        }
        private string _Address2;
        public string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if (this._Address2 != value)
                {
                    this._Address2 = value;
                    PropertyHasChanged("Address2");
                }
            }
        }
        private bool _EnableCity = true;
        public bool EnableCity
        {
            get { return this._EnableCity; }
            set
            {
                this._EnableCity = value;
            }
        }
        private string _City;
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                if (this._City != value)
                {
                    this._City = value;
                    PropertyHasChanged("City");
                }
            }
        }
        /// <summary>
        /// State is free text here, not a lookup id; its value goes as typed into a space-delimited
        /// string filter on the State column.
        /// </summary>
        private bool _EnableState = true;
        public bool EnableState
        {
            get { return this._EnableState; }
            set
            {
                this._EnableState = value;
            }
        }
        private string _State;
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if (this._State != value)
                {
                    this._State = value;
                    PropertyHasChanged("State");
                }
            }
        }
        private bool _EnablePostalCode = true;
        public bool EnablePostalCode
        {
            get { return this._EnablePostalCode; }
            set
            {
                this._EnablePostalCode = value;
            }
        }
        private string _PostalCode;
        public string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                if (this._PostalCode != value)
                {
                    this._PostalCode = value;
                    PropertyHasChanged("PostalCode");
                }
            }
        }
        private bool _EnableCountry = true;
        public bool EnableCountry
        {
            get { return this._EnableCountry; }
            set
            {
                this._EnableCountry = value;
            }
        }
        private string _Country;
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                if (this._Country != value)
                {
                    this._Country = value;
                    PropertyHasChanged("Country");
                }
            }
        }
        private bool _EnableDefaultPricingScheme = true;
        public bool EnableDefaultPricingScheme
        {
            get { return this._EnableDefaultPricingScheme; }
            set
            {
                this._EnableDefaultPricingScheme = value;
            }
        }
        /// <summary>
        /// Null here means no pricing criterion, but ResetSearchCriteria writes 0 rather than null;
        /// GetDisplayString hides 0, while AddStandardSimpleFilters still sends it as a value.
        /// </summary>
        private int? _DefaultPricingScheme;
        public int? DefaultPricingScheme
        {
            get
            {
                return this._DefaultPricingScheme;
            }
            set
            {
                // On int? the != operator is lifted: null against null counts as equal and raises
                // nothing, and null against 0 counts as different, so clearing a reset value of 0
                // to null does raise PropertyHasChanged.
                if (this._DefaultPricingScheme != value)
                {
                    this._DefaultPricingScheme = value;
                    PropertyHasChanged("DefaultPricingScheme");
                }
            }
        }
        private bool _EnableDiscountFrom = true;
        public bool EnableDiscountFrom
        {
            get { return this._EnableDiscountFrom; }
            set
            {
                this._EnableDiscountFrom = value;
            }
        }
        /// <summary>
        /// DiscountFrom pairs with DiscountTo below; either one left null adds no filter, so either
        /// end of the discount range can stay open.
        /// </summary>
        private decimal? _DiscountFrom;
        public decimal? DiscountFrom
        {
            get
            {
                return this._DiscountFrom;
            }
            set
            {
                if (this._DiscountFrom != value)
                {
                    this._DiscountFrom = value;
                    PropertyHasChanged("DiscountFrom");
                }
            }
        }
        private bool _EnableDiscountTo = true;
        public bool EnableDiscountTo
        {
            get { return this._EnableDiscountTo; }
            set
            {
                this._EnableDiscountTo = value;
            }
        }
        private decimal? _DiscountTo;
        public decimal? DiscountTo
        {
            get
            {
                return this._DiscountTo;
            }
            set
            {
                if (this._DiscountTo != value)
                {
                    this._DiscountTo = value;
                    PropertyHasChanged("DiscountTo");
                }
            }
        }
        private bool _EnableCustom1 = true;
        public bool EnableCustom1
        {
            get { return this._EnableCustom1; }
            set
            {
                this._EnableCustom1 = value;
            }
        }
        /// <summary>
        /// Custom1 to Custom10 are free text criteria whose display labels are read from
        /// CustomFields.Instance each time GetDisplayString runs, while their filter column names
        /// are the fixed strings Custom1 to Custom10.
        /// </summary>
        private string _Custom1;
        public string Custom1
        {
            get
            {
                return this._Custom1;
            }
            set
            {
                if (this._Custom1 != value)
                {
                    this._Custom1 = value;
                    PropertyHasChanged("Custom1");
                }
            }
        }
        private bool _EnableCustom2 = true;
        public bool EnableCustom2
        {
            get { return this._EnableCustom2; }
            set
            {
                this._EnableCustom2 = value;
            }
        }
        private string _Custom2;
        public string Custom2
        {
            get
            {
                return this._Custom2;
            }
            set
            {
                if (this._Custom2 != value)
                {
                    this._Custom2 = value;
                    PropertyHasChanged("Custom2");
                }
            }
        }
        private bool _EnableCustom3 = true;
        public bool EnableCustom3
        {
            get { return this._EnableCustom3; }
            set
            {
                this._EnableCustom3 = value;
            }
        }
        private string _Custom3;
        public string Custom3
        {
            get
            {
                return this._Custom3;
            }
            set
            {
                if (this._Custom3 != value)
                {
                    this._Custom3 = value;
                    PropertyHasChanged("Custom3");
                }
            }
        }
        private bool _EnableCustom4 = true;
        public bool EnableCustom4
        {
            get { return this._EnableCustom4; }
            set
            {
                this._EnableCustom4 = value;
            }
        }
        private string _Custom4;
        public string Custom4
        {
            get
            {
                return this._Custom4;
            }
            set
            {
                if (this._Custom4 != value)
                {
                    this._Custom4 = value;
                    PropertyHasChanged("Custom4");
                }
            }
        }
        private bool _EnableCustom5 = true;
        public bool EnableCustom5
        {
            get { return this._EnableCustom5; }
            set
            {
                this._EnableCustom5 = value;
            }
        }
        private string _Custom5;
        public string Custom5
        {
            get
            {
                return this._Custom5;
            }
            set
            {
                if (this._Custom5 != value)
                {
                    this._Custom5 = value;
                    PropertyHasChanged("Custom5");
                }
            }
        }
        private bool _EnableCustom6 = true;
        public bool EnableCustom6
        {
            get { return this._EnableCustom6; }
            set
            {
                this._EnableCustom6 = value;
            }
        }
        private string _Custom6;
        public string Custom6
        {
            get
            {
                return this._Custom6;
            }
            set
            {
                if (this._Custom6 != value)
                {
                    this._Custom6 = value;
                    PropertyHasChanged("Custom6");
                }
            }
        }
        private bool _EnableCustom7 = true;
        public bool EnableCustom7
        {
            get { return this._EnableCustom7; }
            set
            {
                this._EnableCustom7 = value;
            }
        }
        private string _Custom7;
        public string Custom7
        {
            get
            {
                return this._Custom7;
            }
            set
            {
                if (this._Custom7 != value)
                {
                    this._Custom7 = value;
                    PropertyHasChanged("Custom7");
                }
            }
        }
        private bool _EnableCustom8 = true;
        public bool EnableCustom8
        {
            get { return this._EnableCustom8; }
            set
            {
                this._EnableCustom8 = value;
            }
        }
        private string _Custom8;
        public string Custom8
        {
            get
            {
                return this._Custom8;
            }
            set
            {
                if (this._Custom8 != value)
                {
                    this._Custom8 = value;
                    PropertyHasChanged("Custom8");
                }
            }
        }
        private bool _EnableCustom9 = true;
        public bool EnableCustom9
        {
            get { return this._EnableCustom9; }
            set
            {
                this._EnableCustom9 = value;
            }
        }
        private string _Custom9;
        public string Custom9
        {
            get
            {
                return this._Custom9;
            }
            set
            {
                if (this._Custom9 != value)
                {
                    this._Custom9 = value;
                    PropertyHasChanged("Custom9");
                }
            }
        }
        private bool _EnableCustom10 = true;
        public bool EnableCustom10
        {
            get { return this._EnableCustom10; }
            set
            {
                this._EnableCustom10 = value;
            }
        }
        private string _Custom10;
        public string Custom10
        {
            get
            {
                return this._Custom10;
            }
            set
            {
                if (this._Custom10 != value)
                {
                    this._Custom10 = value;
                    PropertyHasChanged("Custom10");
                }
            }
        }
        #endregion

        #region ISearchDialogCriteria methods
        /// <summary>
        /// GetIdValue returns the constant 0 for every instance, so no two criteria objects differ
        /// by id.
        /// </summary>
        override protected object GetIdValue()
        {
            return 0;
        }
        /// <summary>
        /// Nothing is done here because the field initialisers already set the defaults: every flag
        /// true, Show at Active and every other criterion null.
        /// </summary>
        public DlgSearchCustomer_SearchCriteria() { }
        /// <summary>
        /// Clears only the fields whose Enable flag is true. It writes the backing fields directly,
        /// so no PropertyHasChanged is raised and controls bound through PropertyChanged are not
        /// notified by this method.
        /// </summary>
        public void ResetSearchCriteria()
        {
            if (this._EnableDefaultPricingScheme)
            {
                // The pricing scheme resets to 0, not null. GetDisplayString then lists nothing
                // for it because it needs a value above 0, yet HasValue is true, so
                // AddStandardSimpleFilters still adds a DefaultPricingSchemeId filter carrying 0.
                this._DefaultPricingScheme = 0;
            }
            if (this._EnableDiscountFrom)
            {
                // Both discount ends go back to null, so after a reset neither appears in the
                // display list nor adds a Discount filter.
                this._DiscountFrom = null;
            }
            if (this._EnableDiscountTo)
            {
                this._DiscountTo = null;
            }
            if (this._EnableEmail)
            {
                this._Email = null;
            }
            if (this._EnableWebsite)
            {
                this._Website = null;
            }
            if (this._EnableAddress1)
            {
                this._Address1 = null;
            }
            if (this._EnableAddress2)
            {
                this._Address2 = null;
            }
            if (this._EnableCity)
            {
                this._City = null;
            }
            if (this._EnableState)
            {
                this._State = null;
            }
            if (this._EnablePostalCode)
            {
                this._PostalCode = null;
            }
            if (this._EnableCountry)
            {
                this._Country = null;
            }
            if (this._EnableName)
            {
                this._Name = null;
            }
            if (this._EnableContactName)
            {
                this._ContactName = null;
            }
            if (this._EnablePhone)
            {
                this._Phone = null;
            }
            // None of these assignments reads another field, so the order of the reset steps has
            // no effect on the result.
            if (this._EnableShow)
            {
                // Show goes back to its starting value of Active rather than to -1, so the
                // IsActive filter stays in place after a reset.
                this._Show = (int)EnumActive.Enums.Active;
            }
            if (this._EnableCustom1)
            {
                // Custom fields reset to string.Empty while the standard text fields reset to
                // null; GetDisplayString treats both the same because it uses
                // string.IsNullOrEmpty.
                this._Custom1 = string.Empty;
            }
            if (this._EnableCustom2)
            {
                this._Custom2 = string.Empty;
            }
            if (this._EnableCustom3)
            {
                this._Custom3 = string.Empty;
            }
            if (this._EnableCustom4)
            {
                this._Custom4 = string.Empty;
            }
            if (this._EnableCustom5)
            {
                this._Custom5 = string.Empty;
            }
            if (this._EnableCustom6)
            {
                this._Custom6 = string.Empty;
            }
            if (this._EnableCustom7)
            {
                this._Custom7 = string.Empty;
            }
            if (this._EnableCustom8)
            {
                this._Custom8 = string.Empty;
            }
            if (this._EnableCustom9)
            {
                this._Custom9 = string.Empty;
            }
            if (this._EnableCustom10)
            {
                this._Custom10 = string.Empty;
            }
        }
        /// <summary>
        /// Builds a fresh list on each call, so a caller may keep or change the returned list
        /// without affecting later calls. Each entry is a two-element array holding the label and
        /// then the value, in the order AddGetDisplayString checks the fields.
        /// </summary>
        public List<string[]> GetDisplayString()
        {
            List<string[]> filters = new List<string[]>();
            AddGetDisplayString(filters);
            return filters;
        }
        /// <summary>
        /// Appends one label/value pair for each criterion that is enabled and holds a value. The
        /// order here (pricing, discounts, contact and address fields, Show, then custom fields)
        /// differs from the order in AddStandardSimpleFilters, so entries in the two lists cannot
        /// be matched by position.
        /// </summary>
        private void AddGetDisplayString(List<string[]> filters)
        {
            // Each block checks the Enable flag first and the value second, so a disabled field is
            // never listed even when it holds a value.
            if (this._EnableDefaultPricingScheme)
            {
                if (this.DefaultPricingScheme.HasValue)
                {
                    // Only a positive scheme id gets a row: 3 is turned into its name through
                    // PricingSchemeCacheListManager, while 0 (as left by a reset) or a negative id
                    // is left out.
                    if (this.DefaultPricingScheme > 0 && this.DefaultPricingScheme.HasValue)
                    {
                        filters.Add(new string[] { "Default Pricing / Currency", PricingSchemeCacheListManager.Instance.GetPricingSchemeName(this.DefaultPricingScheme) });
                    }
                }
            }
            if (this._EnableDiscountFrom)
            {
                if (this.DiscountFrom.HasValue)
                {
                    // The nullable decimal is passed unchanged to StringUtil.GetPercentageFigure,
                    // which supplies the text shown; with DiscountFrom at 5 and DiscountTo null,
                    // only the Discount From row is added.
                    filters.Add(new string[] { "Discount From", StringUtil.GetPercentageFigure(this.DiscountFrom) });
                }
            }
            if (this._EnableDiscountTo)
            {
                if (this.DiscountTo.HasValue)
                {
                    filters.Add(new string[] { "Discount To", StringUtil.GetPercentageFigure(this.DiscountTo) });
                }
            }
            // From here each text field adds a row only when it is neither null nor empty;
            // whitespace such as a single space is not empty and does produce a row.
            if (this._EnableEmail)
            {
                if (!string.IsNullOrEmpty(this.Email))
                {
                    filters.Add(new string[] { "Email", this.Email });
                }
            }
            if (this._EnableWebsite)
            {
                if (!string.IsNullOrEmpty(this.Website))
                {
                    filters.Add(new string[] { "Website", this.Website });
                }
            }
            if (this._EnableAddress1)
            {
                if (!string.IsNullOrEmpty(this.Address1))
                {
                    filters.Add(new string[] { "Address1", this.Address1 });
                }
            }
            if (this._EnableAddress2)
            {
                if (!string.IsNullOrEmpty(this.Address2))
                {
                    filters.Add(new string[] { "Address2", this.Address2 });
                }
            }
            if (this._EnableCity)
            {
                if (!string.IsNullOrEmpty(this.City))
                {
                    filters.Add(new string[] { "City", this.City });
                }
            }
            if (this._EnableState)
            {
                if (!string.IsNullOrEmpty(this.State))
                {
                    filters.Add(new string[] { "State", this.State });
                }
            }
            if (this._EnablePostalCode)
            {
                if (!string.IsNullOrEmpty(this.PostalCode))
                {
                    filters.Add(new string[] { "PostalCode", this.PostalCode });
                }
            }
            if (this._EnableCountry)
            {
                if (!string.IsNullOrEmpty(this.Country))
                {
                    filters.Add(new string[] { "Country", this.Country });
                }
            }
            if (this._EnableName)
            {
                if (!string.IsNullOrEmpty(this.Name))
                {
                    filters.Add(new string[] { "Name", this.Name });
                }
            }
            if (this._EnableContactName)
            {
                if (!string.IsNullOrEmpty(this.ContactName))
                {
                    filters.Add(new string[] { "ContactName", this.ContactName });
                }
            }
            if (this._EnablePhone)
            {
                if (!string.IsNullOrEmpty(this.Phone))
                {
                    filters.Add(new string[] { "Phone", this.Phone });
                }
            }
            if (this._EnableShow)
            {
                // Show is listed whenever EnableShow is true, with no check on its value, so -1 is
                // also passed to EnumActive.GetDisplayString and becomes a row.
                filters.Add(new string[] { "Show", EnumActive.GetDisplayString(this._Show) });
            }
            if (this._EnableCustom1)
            {
                if (!string.IsNullOrEmpty(this.Custom1))
                {
                    // The label is read from CustomFields.Instance on every call, so renaming a
                    // custom field there changes the label on the next call without touching this
                    // object.
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName1, this.Custom1 });
                }
            }
            if (this._EnableCustom2)
            {
                if (!string.IsNullOrEmpty(this.Custom2))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName2, this.Custom2 });
                }
            }
            if (this._EnableCustom3)
            {
                if (!string.IsNullOrEmpty(this.Custom3))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName3, this.Custom3 });
                }
            }
            if (this._EnableCustom4)
            {
                if (!string.IsNullOrEmpty(this.Custom4))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName4, this.Custom4 });
                }
            }
            if (this._EnableCustom5)
            {
                if (!string.IsNullOrEmpty(this.Custom5))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName5, this.Custom5 });
                }
            }
            if (this._EnableCustom6)
            {
                if (!string.IsNullOrEmpty(this.Custom6))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName6, this.Custom6 });
                }
            }
            if (this._EnableCustom7)
            {
                if (!string.IsNullOrEmpty(this.Custom7))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName7, this.Custom7 });
                }
            }
            if (this._EnableCustom8)
            {
                if (!string.IsNullOrEmpty(this.Custom8))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName8, this.Custom8 });
                }
            }
            if (this._EnableCustom9)
            {
                if (!string.IsNullOrEmpty(this.Custom9))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName9, this.Custom9 });
                }
            }
            if (this._EnableCustom10)
            {
                if (!string.IsNullOrEmpty(this.Custom10))
                {
                    filters.Add(new string[] { CustomFields.Instance.CustomerCustomName10, this.Custom10 });
                }
            }
        }
        /// <summary>
        /// Although named Add, this returns a new list; the private overload does the work and
        /// appends to whatever list it is given.
        /// </summary>
        public List<SimpleFilter> AddStandardSimpleFilters()
        {
            List<SimpleFilter> filters = new List<SimpleFilter>();
            AddStandardSimpleFilters(filters);
            return filters;
        }
        /// <summary>
        /// Builds filters from the values alone and, unlike the two methods above, never checks the
        /// Enable flags, so a value held in a disabled field still becomes a filter.
        /// </summary>
        private void AddStandardSimpleFilters(List<SimpleFilter> filters)
        {
            // -1 is the only Show value that adds no filter; any other int, Active included, goes
            // to EnumActive.FilterIsActiveShow together with the IsActive column name.
            if (this.Show != -1)
            {
                filters.Add(new SimpleFilter("IsActive", new FilterProvider(EnumActive.FilterIsActiveShow), this.Show));
            }
            // Util.IsEmpty decides which text fields are skipped here, not string.IsNullOrEmpty as
            // in GetDisplayString.
            if (!Util.IsEmpty(this.Name))
            {
                // Each text criterion becomes a SimpleFilter using
                // Filters.FilterStringSpaceDelimited. The first argument is the column name,
                // written as its own literal, so renaming a property does not rename its column.
                filters.Add(new SimpleFilter("Name", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Name));
            }
            if (!Util.IsEmpty(this.ContactName))
            {
                filters.Add(new SimpleFilter("ContactName", new FilterProvider(Filters.FilterStringSpaceDelimited), this.ContactName));
            }
            if (!Util.IsEmpty(this.Phone))
            {
                filters.Add(new SimpleFilter("Phone", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Phone));
            }
            if (!Util.IsEmpty(this.Email))
            {
                filters.Add(new SimpleFilter("Email", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Email));
            }
            if (!Util.IsEmpty(this.Website))
            {
                filters.Add(new SimpleFilter("Website", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Website));
            }
            if (!Util.IsEmpty(this.Address1))
            {
                filters.Add(new SimpleFilter("Address1", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Address1));
            }
            if (!Util.IsEmpty(this.Address2))
            {
                filters.Add(new SimpleFilter("Address2", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Address2));
            }
            if (!Util.IsEmpty(this.City))
            {
                filters.Add(new SimpleFilter("City", new FilterProvider(Filters.FilterStringSpaceDelimited), this.City));
            }
            if (!Util.IsEmpty(this.State))
            {
                filters.Add(new SimpleFilter("State", new FilterProvider(Filters.FilterStringSpaceDelimited), this.State));
            }
            if (!Util.IsEmpty(this.PostalCode))
            {
                filters.Add(new SimpleFilter("PostalCode", new FilterProvider(Filters.FilterStringSpaceDelimited), this.PostalCode));
            }
            if (!Util.IsEmpty(this.Country))
            {
                filters.Add(new SimpleFilter("Country", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Country));
            }
            // A pricing scheme of 0, as left by ResetSearchCriteria, passes HasValue and reaches
            // Filters.FilterInt32ZeroForNullableEqualsCriteria with the value 0; only null skips
            // this filter.
            if (this.DefaultPricingScheme.HasValue)
            {
                filters.Add(new SimpleFilter("DefaultPricingSchemeId", new FilterProvider(Filters.FilterInt32ZeroForNullableEqualsCriteria), this.DefaultPricingScheme));
            }
            if (this.DiscountFrom.HasValue)
            {
                // DiscountFrom and DiscountTo both target the Discount column with different
                // providers. With From 5 and To 10 the list holds two Discount filters; with only
                // one set it holds one.
                filters.Add(new SimpleFilter("Discount", new FilterProvider(Filters.FilterNullableFromCriteria), this.DiscountFrom));
            }
            if (this.DiscountTo.HasValue)
            {
                filters.Add(new SimpleFilter("Discount", new FilterProvider(Filters.FilterNullableToCriteria), this.DiscountTo));
            }
            // Custom fields use the fixed column names Custom1 to Custom10, whatever labels
            // CustomFields.Instance gives them in GetDisplayString.
            if (!Util.IsEmpty(this.Custom1))
            {
                filters.Add(new SimpleFilter("Custom1", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom1));
            }
            if (!Util.IsEmpty(this.Custom2))
            {
                filters.Add(new SimpleFilter("Custom2", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom2));
            }
            if (!Util.IsEmpty(this.Custom3))
            {
                filters.Add(new SimpleFilter("Custom3", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom3));
            }
            if (!Util.IsEmpty(this.Custom4))
            {
                filters.Add(new SimpleFilter("Custom4", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom4));
            }
            if (!Util.IsEmpty(this.Custom5))
            {
                filters.Add(new SimpleFilter("Custom5", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom5));
            }
            if (!Util.IsEmpty(this.Custom6))
            {
                filters.Add(new SimpleFilter("Custom6", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom6));
            }
            if (!Util.IsEmpty(this.Custom7))
            {
                filters.Add(new SimpleFilter("Custom7", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom7));
            }
            if (!Util.IsEmpty(this.Custom8))
            {
                filters.Add(new SimpleFilter("Custom8", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom8));
            }
            if (!Util.IsEmpty(this.Custom9))
            {
                filters.Add(new SimpleFilter("Custom9", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom9));
            }
            // Custom10 is the last check, so any custom field filters always follow the standard
            // ones at the end of the list.
            if (!Util.IsEmpty(this.Custom10))
            {
                filters.Add(new SimpleFilter("Custom10", new FilterProvider(Filters.FilterStringSpaceDelimited), this.Custom10));
            }
        }
        #endregion //ISearchDialogCriteria methods

    }
}
