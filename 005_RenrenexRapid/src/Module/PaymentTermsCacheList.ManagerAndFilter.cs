/*
 * Resolves payment terms by id or by name through one lazily created manager, and builds the
 * filters for payment terms cache lists. GetPaymentTermsName asks the base class's GetObject and
 * turns a null id or a missing entry into "". GetByName scans the inherited Cache and returns the
 * first entry whose trimmed, lower-cased name matches.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class PaymentTermsCacheListManager : GenPaymentTermsCacheListManager
    {
        /// <summary>
        /// Null until Instance is first read; after that it is the only manager handed out.
        /// </summary>
        private static PaymentTermsCacheListManager _instance = null;
        public static PaymentTermsCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PaymentTermsCacheListManager();
                }
                return _instance;
            }
        }                

        /// <summary>
        /// Get the corresponding payment terms name.
        /// </summary>
        /// <param name="paymentTermsId">the corresponding payment terms ID.</param>
        /// <returns>the corresponding payment terms name</returns>
        public string GetPaymentTermsName(int? paymentTermsId)
        {
            // A null id and an unknown id both end in "", so an empty result doesn't show which
            // case happened.
            if (!paymentTermsId.HasValue)
            {
                return "";
            }
            int paymentTerms = paymentTermsId.Value;
            // Null when the id has no cached entry.
            PaymentTermsCacheObject result = GetObject(paymentTerms);
        
            if (result != null)
            {
                return result.Name;
            }
            return "";
        }

        /// <summary>
        /// Get a PaymentTermsCacheObject given it's name.
        /// </summary>
        /// <param name="name">
        /// The name of the payment terms.
        /// </param>
        /// <returns>The corresponding PaymentTermsCacheObject.</returns>
        public PaymentTermsCacheObject GetByName(System.String name)
        {
            // Entries are checked in cache order and the first hit is returned, so a duplicate
            // name later in the cache is never reached.
            foreach (PaymentTermsCacheObject obj  in Cache)
            {
                // Leading and trailing spaces and letter case are ignored: "Net 30 " and "net 30"
                // compare equal.
                if (obj.Name.Trim().ToLower() == name.Trim().ToLower())
                {
                    return obj;
                }
            }
            // A null return means no entry matched.
            return null;
        }
    }

    public class PaymentTermsFilteredCacheList
        : GenPaymentTermsFilteredCacheList
    {
        public PaymentTermsFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {            
        }
        
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider _tempfilter = new CompoundFilterProvider();
            // Keeps only rows whose IsActive is true.
            _tempfilter.addFilter(new SimpleFilter("IsActive", true));
            return _tempfilter;
        }
        
        public static CompoundFilterProvider GetAllFilter()
        {
            // No conditions are added to this provider.
            return new CompoundFilterProvider();
        }
    }
}
