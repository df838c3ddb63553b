using System;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region OrderTaxCode
    /******************************************************************
    * Name: OrderTaxCode
    * Purpose: Represents a list of items taxcode.
    ******************************************************************/
    [Serializable()]
    public class OrderTaxCode : GenOrderTaxCode, ICustomDeleteFromDGV
    {
        #region SecurityInstance
        #region SecurityInstance
        /// <summary>
        /// Returns a generic OrderTaxCode for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        protected static OrderTaxCode securityInstance;
        /// <summary>
        /// Returns a generic OrderTaxCode for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        public static OrderTaxCode SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new OrderTaxCode();
                }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        #region Construction
        #region Static Creation Methods
        internal static OrderTaxCode NewOrderTaxCode()
        {
            return new OrderTaxCode();
        }

        internal static OrderTaxCode GetOrderTaxCode(NullableDataReader dr)
        {
            
            return new OrderTaxCode(dr);
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new item.
        /// </summary>
        public OrderTaxCode()
        {  /* Must use NewObject or GetObject*/ }

        /// <summary>
        /// Creates an existing item from the database.
        /// </summary>
        /// <param name="dr"></param>
        protected OrderTaxCode(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion
        #endregion
        #region Overriden Methods
        #region SetStaticDefaultValues
        /// <summary>
        /// This is used for setting the default
        /// values the object.
        /// </summary>
        protected override void SetStaticDefaultValues()
        {
            // The base defaults are applied first, so the values set below override them.
            base.SetStaticDefaultValues();

            // Tax2Name is only set when secondary tax is shown. Otherwise it keeps whatever the
            // base set.
            if (CompanyPreferences.Instance.ShowSecondaryTax)
            {
                _Tax1Name = "Tax 1";
                _Tax2Name = "Tax 2";
            }
            else
            {
                _Tax1Name = "Tax";
            }
            TaxOnShipping = true;
        }
        #endregion
        #endregion
        #region HandleDeleteFromDGV
        /// <summary>
        /// Returning true lets the grid remove the row. Only unsaved rows are removed, and saved
        /// tax codes are deactivated instead.
        /// </summary>
        public bool HandleDeleteFromDGV()
        {
            //if it is a new object, then just remove it from the list
            if (this.IsNew)
            {
                return true;
            }
            else
            {
                //for other tax codes, just mark them as inactive and 
                //update the datagridview
                this.IsActive = false;
                ((OrderTaxCodeEditableList)this.Parent).ResetBindings();
                // False keeps the row in the grid.
                return false;
            }
        }
        #endregion

    }
    #endregion
}
