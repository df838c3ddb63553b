//BTS Warning: Do not modify this file directly as your changes will be overwritten
//BTS skipauthorize=true
using System;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// A sample order that shows what an OrderTaxCode produces on fixed amounts. The constructor
    /// seeds a subtotal of 100 and an extra amount of 20. Recalculate then copies the tax names
    /// from the given code and fills Tax1, Tax2 and Total, rounding each in the company's currency.
    /// Every property getter and setter first asks the base class for read or write permission and
    /// throws SecurityException when it is refused. Setters call PropertyHasChanged only when the
    /// new value differs from the stored one. GetIdValue returns a constant, so every instance
    /// reports the same id.
    /// </summary>
    [Serializable()]
    public class OrderTaxCodeSample : RenrenexBusinessBase<OrderTaxCodeSample>
    {

        #region Constructors
        /// <summary>
        /// Writes the backing fields directly, so these starting values skip the permission checks
        /// and raise no PropertyHasChanged.
        /// </summary>
        public OrderTaxCodeSample()
        {
            this._Subtotal = 100M;
            this._Extra = 20M;
        }
        #endregion

        #region Base Overrides
        /// <summary>
        /// Every instance reports id 0.
        /// </summary>
        protected override object GetIdValue()
        {
            return 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Worked example with Subtotal 100, Extra 20, Tax1Rate 5, Tax2Rate 8, TaxOnShipping true
        /// and CalculateTax2OnTax1 true. Tax1 = round(120 × 0.05) = 6. Tax2 = round((100 + 20 + 6)
        /// × 0.08) = 10.08. Total = 100 + 6 + 10.08 + 20 = 136.08. Assigning through the properties
        /// needs write permission on each one, and the Total line reads through getters, so a
        /// denied permission throws partway through and leaves the earlier fields already updated.
        /// </summary>
        public void Recalculate(OrderTaxCode o)
        {
            this.Tax1Name = o.Tax1Name;
            this.Tax2Name = o.Tax2Name;
            // Extra joins the taxable base only when TaxOnShipping is set. The same value is
            // reused in the Tax2 base, so the flag governs both taxes.
            decimal lTax1Extra = o.TaxOnShipping ? this._Extra : 0M;
            // Rates are percentages, so dividing by 100 turns 5 into 0.05. Rounding uses the
            // currency taken from CompanyPreferences.
            this.Tax1 = CurrencyCacheListManager.Instance.Round((this._Subtotal + lTax1Extra) * (o.Tax1Rate / 100.0M), CompanyPreferences.Instance.CurrencyId);
            // This reads _Tax1, which the line above has just rounded and stored. Tax1 must
            // therefore be computed first, or Tax2 would compound on the previous Tax1.
            decimal lTax2Extra = o.CalculateTax2OnTax1 ? this._Tax1 : 0M;
            this.Tax2 = CurrencyCacheListManager.Instance.Round((this._Subtotal + lTax1Extra + lTax2Extra) * (o.Tax2Rate / 100.0M), CompanyPreferences.Instance.CurrencyId);
            // Extra is added to the total whether or not it was taxed. Each operand has already
            // been rounded, and the sum is rounded once more.
            this.Total = CurrencyCacheListManager.Instance.Round(this.Subtotal + this.Tax1 + this.Tax2 + this.Extra, CompanyPreferences.Instance.CurrencyId);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Starts at 0 here, but the constructor overwrites it with 100.
        /// </summary>
        private decimal _Subtotal = 0M;

        /// <summary>
        /// Changing Subtotal or Extra does not update Tax1, Tax2 or Total. Those change only when
        /// Recalculate runs again.
        /// </summary>
        public virtual decimal Subtotal
        {
            get
            {
                if (CanReadProperty("Subtotal"))
                {
                    return this._Subtotal;
                }
                else
                {
                    // The message is the literal text "Resources.PropertyGetNotAllowed" followed
                    // by the property name in parentheses.
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Subtotal"));
                }
            }
            set
            {
                if (CanWriteProperty("Subtotal"))
                {
                    // Skipping equal values means an assignment that leaves the value unchanged
                    // raises no PropertyHasChanged.
                    if (this._Subtotal != value)
                    {
                        this._Subtotal = value;
                        PropertyHasChanged("Subtotal");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Subtotal"));
                }
            }
        }

        /// <summary>
        /// Stays null until Recalculate copies the name from an OrderTaxCode.
        /// </summary>
        private string _Tax1Name;

        public virtual string Tax1Name
        {
            get
            {
                if (CanReadProperty("Tax1Name"))
                {
                    return this._Tax1Name;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Tax1Name"));
                }
            }
            set
            {
                if (CanWriteProperty("Tax1Name"))
                {
                    if (this._Tax1Name != value)
                    {
                        this._Tax1Name = value;
                        PropertyHasChanged("Tax1Name");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Tax1Name"));
                }
            }
        }

        /// <summary>
        /// Stays null until Recalculate copies the name from an OrderTaxCode.
        /// </summary>
        private string _Tax2Name;

        public virtual string Tax2Name
        {
            get
            {
                if (CanReadProperty("Tax2Name"))
                {
                    return this._Tax2Name;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Tax2Name"));
                }
            }
            set
            {
                if (CanWriteProperty("Tax2Name"))
                {
                    if (this._Tax2Name != value)
                    {
                        this._Tax2Name = value;
                        PropertyHasChanged("Tax2Name");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Tax2Name"));
                }
            }
        }

        /// <summary>
        /// Holds the first tax after rounding. Recalculate writes it before Tax2 is computed, and
        /// the Tax2 calculation can read it.
        /// </summary>
        private decimal _Tax1 = 0M;

        public virtual decimal Tax1
        {
            get
            {
                if (CanReadProperty("Tax1"))
                {
                    return this._Tax1;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Tax1"));
                }
            }
            set
            {
                if (CanWriteProperty("Tax1"))
                {
                    if (this._Tax1 != value)
                    {
                        this._Tax1 = value;
                        PropertyHasChanged("Tax1");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Tax1"));
                }
            }
        }

        /// <summary>
        /// Holds the second tax after rounding. It includes Tax1 in its base only when
        /// CalculateTax2OnTax1 is set.
        /// </summary>
        private decimal _Tax2 = 0M;

        public virtual decimal Tax2
        {
            get
            {
                if (CanReadProperty("Tax2"))
                {
                    return this._Tax2;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Tax2"));
                }
            }
            set
            {
                if (CanWriteProperty("Tax2"))
                {
                    if (this._Tax2 != value)
                    {
                        this._Tax2 = value;
                        PropertyHasChanged("Tax2");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Tax2"));
                }
            }
        }

        /// <summary>
        /// The constructor sets this to 20. It always counts toward Total, but it is taxed only
        /// when TaxOnShipping is set.
        /// </summary>
        private decimal _Extra = 0M;

        public virtual decimal Extra
        {
            get
            {
                if (CanReadProperty("Extra"))
                {
                    return this._Extra;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Extra"));
                }
            }
            set
            {
                if (CanWriteProperty("Extra"))
                {
                    if (this._Extra != value)
                    {
                        this._Extra = value;
                        PropertyHasChanged("Extra");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Extra"));
                }
            }
        }

        /// <summary>
        /// Holds 0 until Recalculate runs. After that it is the rounded sum of Subtotal, Tax1, Tax2
        /// and Extra.
        /// </summary>
        private decimal _Total = 0M;

        public virtual decimal Total
        {
            get
            {
                if (CanReadProperty("Total"))
                {
                    return this._Total;
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Total"));
                }
            }
            // Recalculate assigns Total through this setter, so it requires write permission for
            // "Total".
            set
            {
                if (CanWriteProperty("Total"))
                {
                    if (this._Total != value)
                    {
                        this._Total = value;
                        PropertyHasChanged("Total");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Total"));
                }
            }
        }

        #endregion

    }//end of root class
}
