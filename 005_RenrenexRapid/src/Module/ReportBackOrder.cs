/*
 * Extends a generated back-order report type with two lazily loaded lookups, each guarded by its
 * own lock: a Uom taken from a cache manager by the _Uom name, and a currency cache object taken
 * by _CurrencyId. A cached object is discarded when its key changes and is reloaded on the next
 * read.
 */
using System;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public partial class ReportBackOrder : GenReportBackOrder
	{
		protected ReportBackOrder()
            : base()
		{
		}

        protected ReportBackOrder(NullableDataReader dr)
            : base(dr)
		{
		}
    
        protected override void Fetch(NullableDataReader dr)
        {
            base.Fetch(dr);
        }

		#region Logic for retrieving Uom info

		private Uom _uom;   
		private object _uomAccessLock = new object();

		private Uom Uom
		{
			get 
			{ 
				lock (_uomAccessLock)
				{
					// If _Uom changed since the last load (say "KG" was cached and the field now
					// holds "BOX"), the stale object is dropped so the next check reloads it; an
					// empty _Uom keeps the old object.
					if (_uom != null && !string.IsNullOrEmpty(_Uom) &&  !_Uom.Equals(_uom.Name) )
					{
						_uom = null;
					}
					if (_uom == null && !string.IsNullOrEmpty(_Uom))
					{
						_uom = UomCacheListManager.Instance.GetReadOnlyCopy(_Uom);
					}
					return _uom; 
				}
			}
		}

		#endregion

        #region Logic for retrieving ExchangeRate info

        private CurrencyCacheObject _Currency;
        private object _CurrencyAccessLock = new object();

        private CurrencyCacheObject DefaultForeignCurrency
        {
            get
            {
                lock (_CurrencyAccessLock)
                {
                    // Same reload rule as Uom: a changed id discards the cached currency, but a
                    // null id leaves the previous object in place.
                    if (_Currency != null && _CurrencyId != null &&  _CurrencyId.Value != _Currency.CurrencyId)
                    {
                        _Currency = null;
                    }
                    if (_Currency == null && _CurrencyId != null)
                    {
                        _Currency = CurrencyCacheListManager.Instance.GetObject(_CurrencyId.Value);
                    }
                    return _Currency;
                }
            }
        }

        protected override int? GetDefaultForeignCurrencyId()
        {
            // Null when no currency id is set.
            return _CurrencyId;
        }
        #endregion
		
	}
}
