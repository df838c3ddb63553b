/*
 * Holds one address as a CSLA business object: nine editable fields plus three flags that aren't
 * validated. Each field setter reports the change by property name, so CSLA can re-run the length
 * rules registered in AddBusinessRules for that property. The rules are evaluated once at
 * construction, and IsValid, exposed again as EnableOk, then follows later edits.
 */
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	#region " Business Class FmAddress_Address "

	public class FmAddress_Address
		: RenrenexBusinessBase< FmAddress_Address>
	{
		#region " Business Methods "

		private string _AddressName;
		private string _Address1;
		private string _Address2;
		private string _City;
		private string _State;
		private string _Country;
		private string _PostalCode;
		private string _AddressRemarks;
		private int? _AddressType;

		public string AddressName
		{
			get {return _AddressName;}
			// The string passed to PropertyHasChanged must match the property name used in the
			// rule arguments; otherwise this property's length rule is not rechecked on
			// assignment.
			set { _AddressName=value; PropertyHasChanged("AddressName"); }
		}

		public string Address1
		{
			get { return _Address1;}
			set { _Address1=value; PropertyHasChanged("Address1");}
		}

		public string Address2
		{
			get { return _Address2;}
			set { _Address2=value; PropertyHasChanged("Address2");}
		}

		public string City
		{
			get { return _City;}
			set { _City=value; PropertyHasChanged("City");}
		}

		public string State
		{
			get { return _State;}
			set { _State=value; PropertyHasChanged("State");}
		}

		public string Country
		{
			get { return _Country;}
			set { _Country=value; PropertyHasChanged("Country");}
		}

		public string PostalCode
		{
			get { return _PostalCode;}
			set { _PostalCode=value;PropertyHasChanged("PostalCode");}
		}

		public string AddressRemarks
		{
			get { return _AddressRemarks;}
			set { _AddressRemarks=value; PropertyHasChanged("AddressRemarks");}
		}

		public int? AddressType
		{
			get { return _AddressType;}
			set { _AddressType=value; PropertyHasChanged("AddressType");}
		}

        /// <summary>
        /// The three Has flags start as true and their setters only assign the field, so changing
        /// them neither marks the object as changed nor re-runs any rule.
        /// </summary>
        private bool _HasAddressName = true;
        public bool HasAddressName
        {
            get { return _HasAddressName; }
            set { _HasAddressName = value; }
        }

        private bool _HasAddressRemarks = true;
        public bool HasAddressRemarks
        {
            get { return _HasAddressRemarks; }
            set { _HasAddressRemarks = value; }
        }

        private bool _HasAddressType = true;
        public bool HasAddressType
        {
            get { return _HasAddressType; }
            set { _HasAddressType = value; }
        }
        #endregion

		#region " Constructors "

		public  FmAddress_Address() 
		{ 
			// Checking every rule here makes IsValid correct for a new object before any setter
			// has run.
			ValidationRules.CheckRules();
		}
		#endregion

		#region " Business Rules "

		protected override void AddBusinessRules()
		{
			// Each limit counts characters: a 101-character AddressName breaks this rule, and
			// IsValid becomes false until it is shortened. AddressRemarks and AddressType get no
			// rule.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("AddressName",100));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("Address1",200));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("Address2",200));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("City",100));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("State",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("Country",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostalCode",20));
	
		}
		#endregion

		#region " Factory Methods "
		#endregion

		protected override object GetIdValue()
		{
			// Every instance returns the same id value, 0.
			return 0;
		}

        /// <summary>
        /// Mirrors IsValid, so it turns false as soon as any length rule fails.
        /// </summary>
        public bool EnableOk { get { return this.IsValid; } }
    }
	#endregion
}
