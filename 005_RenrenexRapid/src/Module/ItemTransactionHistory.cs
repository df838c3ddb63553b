using System;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    #region ItemTransactionHistory
    /******************************************************************
    * Name: ItemTransactionHistory
    * Purpose: Individual items in the inventory history.
    ******************************************************************/
    [Serializable()]
    public class ItemTransactionHistory : GenItemTransactionHistory
    {
        #region SecurityInstance
        #region SecurityInstance
        /// <summary>
        /// Returns a generic ItemTransactionHistory for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        protected static ItemTransactionHistory securityInstance;
        /// <summary>
        /// Returns a generic ItemTransactionHistory for security purposes. You can
        /// call method on it, such as CanReadProperty.
        /// </summary>
        public static ItemTransactionHistory SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ItemTransactionHistory();
                }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        #region Construction
        #region Internal Creation Methods
        internal static ItemTransactionHistory NewItemTransactionHistory()
        {
            return new ItemTransactionHistory();
        }

        internal static ItemTransactionHistory GetItemTransactionHistory(NullableDataReader dr)
        {
            return new ItemTransactionHistory(dr);
        }
        #endregion
        #region Constructors
        protected ItemTransactionHistory()
        { /* Require use of factory method */
        }

        protected ItemTransactionHistory(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion
        #endregion
        #region GetSet
        /// <summary>
        /// SmartDate.Date keeps the time of day, so "g" shows the date and time in the current
        /// culture's short format.
        /// </summary>
        public string TransactionDateFormatted
        {
            get
            {
                return this.TransactionDate.Date.ToString("g");
            }
        }

        /// <summary>
        /// Looked up in the user cache on each read, not stored on the record.
        /// </summary>
        public string CreatedUserName
        {
            get
            {
                return UserCacheListManager.Instance.GetUserName(this.CreatedUserId);
            }
        }

        /// <summary>
        /// Display text for BatchType, for showing in grids.
        /// </summary>
        public string StrBatchType
        {
            get
            {
                return EnumInventoryBatchType.GetEnumDisplay(this.BatchType);
            }
        }

        #endregion
    }
    #endregion
}
