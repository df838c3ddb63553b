/*
 * Wraps a purchase order receive line for printing, turning stored ids and flags into readable
 * text. Location names come from a shared cache list. The quantity text is built from quantity,
 * display quantity and unit of measure.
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
    public class PrintPurchaseOrderReceiveLine : GenPrintPurchaseOrderReceiveLine
    {
        #region Override Parent Properties

        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }

        #endregion

        #region Constructor

        public PrintPurchaseOrderReceiveLine(PurchaseOrderReceiveLine o) : base(o) { }

        public PrintPurchaseOrderReceiveLine() { }

        #endregion

        #region Public Properties

        public string StrLocationName { get { return LocationCacheListManager.Instance.GetLocationName(_LocationId); } }

        /// <summary>
        /// A false flag prints blank rather than "No"; any other value prints "Yes".
        /// </summary>
        public string StrIsReceived { get { return _IsReceived == false ? "" : "Yes"; } }

        public string StrQuantityStruct
        {
            get
            {
                return (new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom)).ToString();
            }
        }

        #endregion
    }
}
