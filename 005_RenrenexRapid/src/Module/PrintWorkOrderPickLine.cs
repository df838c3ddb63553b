/*
 * Printable work-order pick line that supplies rows for the pick list PrintWorkOrder builds. It
 * adds a quantity-with-unit string and a location name from the location cache. Its currency comes
 * from the work order through Parent.Parent.GetCurrencyId.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintWorkOrderPickLine : GenPrintWorkOrderPickLine
    {
        #region constructors
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.GetCurrencyId();
        }
        public PrintWorkOrderPickLine(WorkOrderPickLine o)
            : base(o)
        { }

        public PrintWorkOrderPickLine()
        {
            //default constructor
            //for printing
        }
        #endregion

        public string StrQuantityStruct
        {
            get
            {
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString();
            }
        }

        public string StrLocationName
        {
            // Looked up on every read from LocationCacheListManager using the stored _LocationId.
            get { return LocationCacheListManager.Instance.GetLocationName(_LocationId); }
        }
        #region RO


        #endregion
    }
}
