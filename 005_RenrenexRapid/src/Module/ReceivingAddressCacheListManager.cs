/*
 * Provides one shared ReceivingAddressCacheListManager through Instance. All cache behaviour comes
 * from the generated base class. This class only adds creation of that single instance on first
 * access.
 */
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module 
{
    #region ReceivingAddressCacheListManager
    public class ReceivingAddressCacheListManager : GenReceivingAddressCacheListManager
    {
        #region Singleton
        private static ReceivingAddressCacheListManager _instance;

        public static ReceivingAddressCacheListManager Instance
        {
            get
            {
                if (null==_instance)
                {
                    _instance = new ReceivingAddressCacheListManager();
                }
                return _instance;
            }
        }

        #endregion
    }
    #endregion
}
