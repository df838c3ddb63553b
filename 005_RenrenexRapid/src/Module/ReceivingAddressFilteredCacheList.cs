/*
 * A filtered view over the receiving-address cache whose entries are chosen by a
 * CompoundFilterProvider handed to the base constructor. GetAllFilter supplies a new provider with
 * no conditions added.
 */
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region ReceivingAddressFilteredCacheList
    public class ReceivingAddressFilteredCacheList : GenReceivingAddressFilteredCacheList
    {

        #region Static 

        public ReceivingAddressFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        { }

        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }

        #endregion

    }
    #endregion
}
