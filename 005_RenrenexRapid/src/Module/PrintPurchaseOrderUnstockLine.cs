/*
 * Wraps a purchase order unstock line for printing and adds only quantity text on top of the base
 * class. Like the other printed lines, it overrides the currency to take it from the grandparent
 * object.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.Common;

using Csla;
using Csla.Validation;


using Renrenex.Rapid.Base;

#endregion
namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class PrintPurchaseOrderUnstockLine : GenPrintPurchaseOrderUnstockLine
    {
        #region Override Parent Properties

        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }

        #endregion

        #region Constructor

        public PrintPurchaseOrderUnstockLine(PurchaseOrderUnstockLine o) : base(o) { }

        public PrintPurchaseOrderUnstockLine() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Built fresh on each read, so changes to the quantity fields show at once.
        /// </summary>
        public string StrQuantityStruct { get { return (new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom)).ToString(); } }

        #endregion
    }
}
